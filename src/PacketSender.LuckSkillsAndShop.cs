/*
 * Builds and sends JSON request packets for attendance, gacha draws and coupons, skills, supply
 * items, inventory, the level shop and tutorial completion. Every public method follows the same
 * path: it fills a dictionary of string pairs with category "Fnd", a req_id and usually the
 * current char_id, serializes it with JSONObjectCollection.ToString, hands the string to
 * NetworkManager.SendPacket, then appends a PacketData record of that string and request id to
 * SharedObject2's m_SendPacketList. Several methods first write request context into SharedObject2
 * fields. SendSkillEnchantGo reads the skill name that SendSkillEnchantInfo stored, so that pair
 * depends on call order.
 */
using System.Collections.Generic;
using JSONSharp;
using JSONSharp.Collections;
using JSONSharp.Values;
using UnityEngine;

public partial class PacketSender : MonoBehaviour
{
	/// <summary>
	/// Requests "curr_attend" for the current character, using only the three common fields that
	/// every packet here starts from.
	/// </summary>
	public void SendAttendanceInfo()
	{
		// Each key is added once per packet. Dictionary.Add throws on a duplicate key, so a second
		// field under an existing name fails at runtime instead of overwriting the first.
		Dictionary<JSONStringValue, JSONValue> dictionary = new Dictionary<JSONStringValue, JSONValue>();
		JSONStringValue key = new JSONStringValue("category");
		JSONStringValue value = new JSONStringValue("Fnd");
		dictionary.Add(key, value);
		JSONStringValue key2 = new JSONStringValue("req_id");
		JSONStringValue value2 = new JSONStringValue("curr_attend");
		dictionary.Add(key2, value2);
		JSONStringValue key3 = new JSONStringValue("char_id");
		// The character id is read from the GameDataObject singleton at send time, so the packet
		// carries whatever id was last stored in m_sLastPlayID.
		JSONStringValue value3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		dictionary.Add(key3, value3);
		JSONObjectCollection jSONObjectCollection = new JSONObjectCollection(dictionary);
		// The serialized string is kept in a local so that the exact text sent is also the text
		// recorded in the packet list below.
		string pkData = jSONObjectCollection.ToString();
		NetworkManager.GetInstance().SendPacket(pkData);
		// The record's m_ReqID repeats the req_id literal put into the JSON. When a request is
		// renamed, both strings must change together or the list entry no longer matches what was
		// sent.
		PacketData item = default(PacketData);
		item.m_PackData = pkData;
		item.m_ReqID = "curr_attend";
		item.m_IsPackSend = true;
		// The entry is appended only after SendPacket returns, so an exception thrown while
		// sending leaves no record of this request.
		SharedObject2.GetInstance().m_SendPacketList.Add(item);
	}

	/// <summary>
	/// Asks for "iap_pkg_list" for the current character, passing the caller's store string through
	/// unchanged under "store".
	/// </summary>
	public void SendDirectBuyInfo(string store)
	{
		Dictionary<JSONStringValue, JSONValue> dictionary = new Dictionary<JSONStringValue, JSONValue>();
		JSONStringValue key = new JSONStringValue("category");
		JSONStringValue value = new JSONStringValue("Fnd");
		dictionary.Add(key, value);
		JSONStringValue key2 = new JSONStringValue("req_id");
		JSONStringValue value2 = new JSONStringValue("iap_pkg_list");
		dictionary.Add(key2, value2);
		JSONStringValue key3 = new JSONStringValue("char_id");
		JSONStringValue value3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		dictionary.Add(key3, value3);
		JSONStringValue key4 = new JSONStringValue("store");
		JSONStringValue value4 = new JSONStringValue(store);
		dictionary.Add(key4, value4);
		JSONObjectCollection jSONObjectCollection = new JSONObjectCollection(dictionary);
		string pkData = jSONObjectCollection.ToString();
		NetworkManager.GetInstance().SendPacket(pkData);
		PacketData item = default(PacketData);
		item.m_PackData = pkData;
		item.m_ReqID = "iap_pkg_list";
		item.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(item);
	}

	/// <summary>
	/// Requests the "gacha_prize_list" for one tab, deriving gacha_type from tapNum and sending
	/// premium as given.
	/// </summary>
	public void SendLuckType(eLuckTapNum tapNum, bool reCoupon, string premium)
	{
		Dictionary<JSONStringValue, JSONValue> dictionary = new Dictionary<JSONStringValue, JSONValue>();
		// Tab and coupon flag are written to the SharedObject2 instance before anything is sent,
		// so they hold this request's values from the moment it goes out. A later call overwrites
		// them.
		SharedObject2.GetInstance().TapNum = tapNum;
		SharedObject2.GetInstance().m_reCoupon = reCoupon;
		JSONStringValue key = new JSONStringValue("category");
		JSONStringValue value = new JSONStringValue("Fnd");
		dictionary.Add(key, value);
		JSONStringValue key2 = new JSONStringValue("req_id");
		JSONStringValue value2 = new JSONStringValue("gacha_prize_list");
		dictionary.Add(key2, value2);
		JSONStringValue key3 = new JSONStringValue("char_id");
		JSONStringValue value3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		dictionary.Add(key3, value3);
		JSONStringValue key4 = new JSONStringValue("premium");
		JSONStringValue value4 = new JSONStringValue(premium);
		dictionary.Add(key4, value4);
		JSONStringValue key5 = new JSONStringValue("gacha_type");
		JSONStringValue value5;
		// Maps the tab to the gacha_type string. For example, TAP_EQUIP sends "E", TAP_WEAR sends
		// "C1" and TAP_ACCESSORY sends "C2".
		switch (tapNum)
		{
		case eLuckTapNum.TAP_WEAR:
			value5 = new JSONStringValue("C1");
			break;
		case eLuckTapNum.TAP_EQUIP:
			value5 = new JSONStringValue("E");
			break;
		case eLuckTapNum.TAP_ACCESSORY:
			value5 = new JSONStringValue("C2");
			break;
		default:
			// Any other enum value still sends the gacha_type key, but with an empty string rather
			// than omitting it.
			value5 = new JSONStringValue(string.Empty);
			break;
		}
		dictionary.Add(key5, value5);
		JSONObjectCollection jSONObjectCollection = new JSONObjectCollection(dictionary);
		string pkData = jSONObjectCollection.ToString();
		NetworkManager.GetInstance().SendPacket(pkData);
		PacketData item = default(PacketData);
		item.m_PackData = pkData;
		item.m_ReqID = "gacha_prize_list";
		item.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(item);
	}

	/// <summary>
	/// Parameters map to keys as luckType to gacha_type, coupon to use_coupon_yn, premium to
	/// premium, executionCnt to exec_cnt and nextcost to sale_yn. All are sent as given, with no
	/// checking.
	/// </summary>
	public void SendLuckExecution(string luckType, string premium, string executionCnt, string coupon, string nextcost)
	{
		Dictionary<JSONStringValue, JSONValue> dictionary = new Dictionary<JSONStringValue, JSONValue>();
		// The execution count is stored as the same string that goes out under exec_cnt. For
		// example, "10" is kept in m_LuckCnt and also sent as "10".
		SharedObject2.GetInstance().m_LuckCnt = executionCnt;
		JSONStringValue key = new JSONStringValue("category");
		JSONStringValue value = new JSONStringValue("Fnd");
		dictionary.Add(key, value);
		JSONStringValue key2 = new JSONStringValue("char_id");
		JSONStringValue value2 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		dictionary.Add(key2, value2);
		JSONStringValue key3 = new JSONStringValue("req_id");
		JSONStringValue value3 = new JSONStringValue("gacha_exec");
		dictionary.Add(key3, value3);
		JSONStringValue key4 = new JSONStringValue("gacha_type");
		JSONStringValue value4 = new JSONStringValue(luckType);
		dictionary.Add(key4, value4);
		JSONStringValue key5 = new JSONStringValue("use_coupon_yn");
		JSONStringValue value5 = new JSONStringValue(coupon);
		dictionary.Add(key5, value5);
		JSONStringValue key6 = new JSONStringValue("premium");
		JSONStringValue value6 = new JSONStringValue(premium);
		dictionary.Add(key6, value6);
		JSONStringValue key7 = new JSONStringValue("exec_cnt");
		JSONStringValue value7 = new JSONStringValue(executionCnt);
		dictionary.Add(key7, value7);
		// nextcost is sent under the key "sale_yn".
		JSONStringValue key8 = new JSONStringValue("sale_yn");
		JSONStringValue value8 = new JSONStringValue(nextcost);
		dictionary.Add(key8, value8);
		JSONObjectCollection jSONObjectCollection = new JSONObjectCollection(dictionary);
		string pkData = jSONObjectCollection.ToString();
		NetworkManager.GetInstance().SendPacket(pkData);
		PacketData item = default(PacketData);
		item.m_PackData = pkData;
		item.m_ReqID = "gacha_exec";
		item.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(item);
	}

	/// <summary>
	/// Requests "stat_info" for the current character. Only the common fields are sent, with
	/// char_id placed before req_id.
	/// </summary>
	public void SendStatInfo()
	{
		Dictionary<JSONStringValue, JSONValue> dictionary = new Dictionary<JSONStringValue, JSONValue>();
		JSONStringValue key = new JSONStringValue("category");
		JSONStringValue value = new JSONStringValue("Fnd");
		dictionary.Add(key, value);
		JSONStringValue key2 = new JSONStringValue("char_id");
		JSONStringValue value2 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		dictionary.Add(key2, value2);
		JSONStringValue key3 = new JSONStringValue("req_id");
		JSONStringValue value3 = new JSONStringValue("stat_info");
		dictionary.Add(key3, value3);
		JSONObjectCollection jSONObjectCollection = new JSONObjectCollection(dictionary);
		string pkData = jSONObjectCollection.ToString();
		NetworkManager.GetInstance().SendPacket(pkData);
		PacketData item = default(PacketData);
		item.m_PackData = pkData;
		item.m_ReqID = "stat_info";
		item.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(item);
	}

	/// <summary>
	/// Sends "myitem_sell_supply" with the caller's itemID under "item_id".
	/// </summary>
	public void SendSupplyItemSell(string itemID)
	{
		Dictionary<JSONStringValue, JSONValue> dictionary = new Dictionary<JSONStringValue, JSONValue>();
		JSONStringValue key = new JSONStringValue("category");
		JSONStringValue value = new JSONStringValue("Fnd");
		dictionary.Add(key, value);
		JSONStringValue key2 = new JSONStringValue("req_id");
		JSONStringValue value2 = new JSONStringValue("myitem_sell_supply");
		dictionary.Add(key2, value2);
		JSONStringValue key3 = new JSONStringValue("char_id");
		JSONStringValue value3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		dictionary.Add(key3, value3);
		JSONStringValue key4 = new JSONStringValue("item_id");
		JSONStringValue value4 = new JSONStringValue(itemID);
		dictionary.Add(key4, value4);
		JSONObjectCollection jSONObjectCollection = new JSONObjectCollection(dictionary);
		string pkData = jSONObjectCollection.ToString();
		NetworkManager.GetInstance().SendPacket(pkData);
		PacketData item = default(PacketData);
		item.m_PackData = pkData;
		item.m_ReqID = "myitem_sell_supply";
		item.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(item);
	}

	/// <summary>
	/// Requests "gacha_coupon_list" for the current character, with no extra fields.
	/// </summary>
	public void SendGachaCouponList()
	{
		Dictionary<JSONStringValue, JSONValue> dictionary = new Dictionary<JSONStringValue, JSONValue>();
		JSONStringValue key = new JSONStringValue("category");
		JSONStringValue value = new JSONStringValue("Fnd");
		dictionary.Add(key, value);
		JSONStringValue key2 = new JSONStringValue("req_id");
		JSONStringValue value2 = new JSONStringValue("gacha_coupon_list");
		dictionary.Add(key2, value2);
		JSONStringValue key3 = new JSONStringValue("char_id");
		JSONStringValue value3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		dictionary.Add(key3, value3);
		JSONObjectCollection jSONObjectCollection = new JSONObjectCollection(dictionary);
		string pkData = jSONObjectCollection.ToString();
		NetworkManager.GetInstance().SendPacket(pkData);
		PacketData item = default(PacketData);
		item.m_PackData = pkData;
		item.m_ReqID = "gacha_coupon_list";
		item.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(item);
	}

	/// <summary>
	/// Sends "myitem_coupon_list" with couponName under "coupon_id".
	/// </summary>
	public void SendCouponList(string couponName)
	{
		Dictionary<JSONStringValue, JSONValue> dictionary = new Dictionary<JSONStringValue, JSONValue>();
		JSONStringValue key = new JSONStringValue("category");
		JSONStringValue value = new JSONStringValue("Fnd");
		dictionary.Add(key, value);
		JSONStringValue key2 = new JSONStringValue("req_id");
		JSONStringValue value2 = new JSONStringValue("myitem_coupon_list");
		dictionary.Add(key2, value2);
		JSONStringValue key3 = new JSONStringValue("char_id");
		JSONStringValue value3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		dictionary.Add(key3, value3);
		JSONStringValue key4 = new JSONStringValue("coupon_id");
		JSONStringValue value4 = new JSONStringValue(couponName);
		dictionary.Add(key4, value4);
		JSONObjectCollection jSONObjectCollection = new JSONObjectCollection(dictionary);
		string pkData = jSONObjectCollection.ToString();
		NetworkManager.GetInstance().SendPacket(pkData);
		PacketData item = default(PacketData);
		item.m_PackData = pkData;
		item.m_ReqID = "myitem_coupon_list";
		item.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(item);
	}

	/// <summary>
	/// Requests "skill_info" for the current character, with no extra fields.
	/// </summary>
	public void SendSkillInfo()
	{
		Dictionary<JSONStringValue, JSONValue> dictionary = new Dictionary<JSONStringValue, JSONValue>();
		JSONStringValue key = new JSONStringValue("category");
		JSONStringValue value = new JSONStringValue("Fnd");
		dictionary.Add(key, value);
		JSONStringValue key2 = new JSONStringValue("req_id");
		JSONStringValue value2 = new JSONStringValue("skill_info");
		dictionary.Add(key2, value2);
		JSONStringValue key3 = new JSONStringValue("char_id");
		JSONStringValue value3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		dictionary.Add(key3, value3);
		JSONObjectCollection jSONObjectCollection = new JSONObjectCollection(dictionary);
		string pkData = jSONObjectCollection.ToString();
		NetworkManager.GetInstance().SendPacket(pkData);
		PacketData item = default(PacketData);
		item.m_PackData = pkData;
		item.m_ReqID = "skill_info";
		item.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(item);
	}

	/// <summary>
	/// Asks for "skill_enchant_cost" for one skill, recording the skill name and calling scene on
	/// SharedObject2 before sending.
	/// </summary>
	public void SendSkillEnchantInfo(string skillName, eScene scene)
	{
		Dictionary<JSONStringValue, JSONValue> dictionary = new Dictionary<JSONStringValue, JSONValue>();
		// SendSkillEnchantGo sends this stored name, so it must be set here first. Calling Go
		// without this step sends whatever name a previous call left, or the field's initial
		// value.
		SharedObject2.GetInstance().m_CurSkillName = skillName;
		SharedObject2.GetInstance().SendScene = scene;
		JSONStringValue key = new JSONStringValue("category");
		JSONStringValue value = new JSONStringValue("Fnd");
		dictionary.Add(key, value);
		JSONStringValue key2 = new JSONStringValue("req_id");
		JSONStringValue value2 = new JSONStringValue("skill_enchant_cost");
		dictionary.Add(key2, value2);
		JSONStringValue key3 = new JSONStringValue("char_id");
		JSONStringValue value3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		dictionary.Add(key3, value3);
		JSONStringValue key4 = new JSONStringValue("skill_type");
		JSONStringValue value4 = new JSONStringValue(skillName);
		dictionary.Add(key4, value4);
		JSONObjectCollection jSONObjectCollection = new JSONObjectCollection(dictionary);
		string pkData = jSONObjectCollection.ToString();
		NetworkManager.GetInstance().SendPacket(pkData);
		PacketData item = default(PacketData);
		item.m_PackData = pkData;
		item.m_ReqID = "skill_enchant_cost";
		item.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(item);
	}

	/// <summary>
	/// Sends "skill_enchant" for the skill last passed to SendSkillEnchantInfo. It takes no
	/// arguments and depends entirely on that stored name.
	/// </summary>
	public void SendSkillEnchantGo()
	{
		Dictionary<JSONStringValue, JSONValue> dictionary = new Dictionary<JSONStringValue, JSONValue>();
		JSONStringValue key = new JSONStringValue("category");
		JSONStringValue value = new JSONStringValue("Fnd");
		dictionary.Add(key, value);
		JSONStringValue key2 = new JSONStringValue("req_id");
		JSONStringValue value2 = new JSONStringValue("skill_enchant");
		dictionary.Add(key2, value2);
		JSONStringValue key3 = new JSONStringValue("char_id");
		JSONStringValue value3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		dictionary.Add(key3, value3);
		JSONStringValue key4 = new JSONStringValue("skill_type");
		// Reads m_CurSkillName at send time. If SendSkillEnchantInfo was called twice, the later
		// name is the one enchanted.
		JSONStringValue value4 = new JSONStringValue(SharedObject2.GetInstance().m_CurSkillName);
		dictionary.Add(key4, value4);
		JSONObjectCollection jSONObjectCollection = new JSONObjectCollection(dictionary);
		string pkData = jSONObjectCollection.ToString();
		NetworkManager.GetInstance().SendPacket(pkData);
		PacketData item = default(PacketData);
		item.m_PackData = pkData;
		item.m_ReqID = "skill_enchant";
		item.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(item);
	}

	/// <summary>
	/// Requests "prod_info_via_item" for an item id and stores emptyItem in m_EmptySupplyItem.
	/// emptyItem itself is never sent.
	/// </summary>
	public void SendFastSupplyItemInfo(string itemName, string emptyItem)
	{
		Dictionary<JSONStringValue, JSONValue> dictionary = new Dictionary<JSONStringValue, JSONValue>();
		SharedObject2.GetInstance().m_EmptySupplyItem = emptyItem;
		JSONStringValue key = new JSONStringValue("category");
		JSONStringValue value = new JSONStringValue("Fnd");
		dictionary.Add(key, value);
		JSONStringValue key2 = new JSONStringValue("req_id");
		JSONStringValue value2 = new JSONStringValue("prod_info_via_item");
		dictionary.Add(key2, value2);
		// Unlike every other packet in this class, this one carries no char_id. Its only fields
		// are category, req_id and item_id.
		JSONStringValue key3 = new JSONStringValue("item_id");
		JSONStringValue value3 = new JSONStringValue(itemName);
		dictionary.Add(key3, value3);
		JSONObjectCollection jSONObjectCollection = new JSONObjectCollection(dictionary);
		string pkData = jSONObjectCollection.ToString();
		NetworkManager.GetInstance().SendPacket(pkData);
		PacketData item = default(PacketData);
		item.m_PackData = pkData;
		item.m_ReqID = "prod_info_via_item";
		item.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(item);
	}

	/// <summary>
	/// Sends "prod_pruchase" with prodID and passes equipYN through as "immediate_equip".
	/// </summary>
	public void SendFastSupplyItemBuyAndEquip(string prodID, string equipYN)
	{
		// The comparison is exact and case-sensitive. "Y" sets IngameBaitChange to true, while
		// "y", "N" or anything else leaves the flag as it was, since nothing here ever resets it
		// to false.
		if (equipYN == "Y")
		{
			SharedObject2.GetInstance().IngameBaitChange = true;
		}
		Dictionary<JSONStringValue, JSONValue> dictionary = new Dictionary<JSONStringValue, JSONValue>();
		JSONStringValue key = new JSONStringValue("category");
		JSONStringValue value = new JSONStringValue("Fnd");
		dictionary.Add(key, value);
		JSONStringValue key2 = new JSONStringValue("req_id");
		JSONStringValue value2 = new JSONStringValue("prod_pruchase");
		dictionary.Add(key2, value2);
		JSONStringValue key3 = new JSONStringValue("char_id");
		JSONStringValue value3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		dictionary.Add(key3, value3);
		JSONStringValue key4 = new JSONStringValue("prod_id");
		JSONStringValue value4 = new JSONStringValue(prodID);
		dictionary.Add(key4, value4);
		JSONStringValue key5 = new JSONStringValue("immediate_equip");
		JSONStringValue value5 = new JSONStringValue(equipYN);
		dictionary.Add(key5, value5);
		JSONObjectCollection jSONObjectCollection = new JSONObjectCollection(dictionary);
		string pkData = jSONObjectCollection.ToString();
		NetworkManager.GetInstance().SendPacket(pkData);
		PacketData item = default(PacketData);
		item.m_PackData = pkData;
		item.m_ReqID = "prod_pruchase";
		item.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(item);
	}

	/// <summary>
	/// Requests "inventory_info", recording the calling scene on SharedObject2 before the packet is
	/// built.
	/// </summary>
	public void SendInventoryInfo(eScene scene, string ctg)
	{
		SharedObject2.GetInstance().SendScene = scene;
		Dictionary<JSONStringValue, JSONValue> dictionary = new Dictionary<JSONStringValue, JSONValue>();
		JSONStringValue key = new JSONStringValue("category");
		JSONStringValue value = new JSONStringValue("Fnd");
		dictionary.Add(key, value);
		JSONStringValue key2 = new JSONStringValue("req_id");
		JSONStringValue value2 = new JSONStringValue("inventory_info");
		dictionary.Add(key2, value2);
		JSONStringValue key3 = new JSONStringValue("char_id");
		JSONStringValue value3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		dictionary.Add(key3, value3);
		// An empty ctg leaves the "ctg" key out of the packet entirely. For example, "" sends
		// three fields, while any other value adds a fourth.
		if (ctg != string.Empty)
		{
			JSONStringValue key4 = new JSONStringValue("ctg");
			JSONStringValue value4 = new JSONStringValue(ctg);
			dictionary.Add(key4, value4);
		}
		JSONObjectCollection jSONObjectCollection = new JSONObjectCollection(dictionary);
		string pkData = jSONObjectCollection.ToString();
		NetworkManager.GetInstance().SendPacket(pkData);
		PacketData item = default(PacketData);
		item.m_PackData = pkData;
		item.m_ReqID = "inventory_info";
		item.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(item);
	}

	/// <summary>
	/// Requests the "prod_list" for the level shop, setting m_LevUpShop to true first. The flag is
	/// never cleared here.
	/// </summary>
	public void SendLevShop()
	{
		Dictionary<JSONStringValue, JSONValue> dictionary = new Dictionary<JSONStringValue, JSONValue>();
		SharedObject2.GetInstance().m_LevUpShop = true;
		JSONStringValue key = new JSONStringValue("category");
		JSONStringValue value = new JSONStringValue("Fnd");
		dictionary.Add(key, value);
		JSONStringValue key2 = new JSONStringValue("req_id");
		JSONStringValue value2 = new JSONStringValue("prod_list");
		dictionary.Add(key2, value2);
		JSONStringValue key3 = new JSONStringValue("char_id");
		JSONStringValue value3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		dictionary.Add(key3, value3);
		// Both values are fixed: all_yn is always "N" and shop_ctg is always "L". This method
		// takes no parameters to change them.
		JSONStringValue key4 = new JSONStringValue("all_yn");
		JSONStringValue value4 = new JSONStringValue("N");
		dictionary.Add(key4, value4);
		JSONStringValue key5 = new JSONStringValue("shop_ctg");
		JSONStringValue value5 = new JSONStringValue("L");
		dictionary.Add(key5, value5);
		JSONObjectCollection jSONObjectCollection = new JSONObjectCollection(dictionary);
		string pkData = jSONObjectCollection.ToString();
		NetworkManager.GetInstance().SendPacket(pkData);
		PacketData item = default(PacketData);
		item.m_PackData = pkData;
		item.m_ReqID = "prod_list";
		item.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(item);
	}

	/// <summary>
	/// Sends "tutorial_complete", storing type in g_TutorialType and also sending it as
	/// "complete_type".
	/// </summary>
	public void SendTutorialComplete(string type, string playTutorialIndex)
	{
		Dictionary<JSONStringValue, JSONValue> dictionary = new Dictionary<JSONStringValue, JSONValue>();
		SharedObject2.GetInstance().g_TutorialType = type;
		JSONStringValue key = new JSONStringValue("category");
		JSONStringValue value = new JSONStringValue("Fnd");
		dictionary.Add(key, value);
		JSONStringValue key2 = new JSONStringValue("req_id");
		JSONStringValue value2 = new JSONStringValue("tutorial_complete");
		dictionary.Add(key2, value2);
		JSONStringValue key3 = new JSONStringValue("tutorial_id");
		JSONStringValue value3;
		// The string "0" makes the stored g_TutorialNum the tutorial_id; any other string is sent
		// as given. For example, "0" sends g_TutorialNum, while "3" sends "3".
		if (playTutorialIndex == "0")
		{
			value3 = new JSONStringValue(SharedObject2.GetInstance().g_TutorialNum);
		}
		else
		{
			value3 = new JSONStringValue(playTutorialIndex);
		}
		dictionary.Add(key3, value3);
		JSONStringValue key4 = new JSONStringValue("complete_type");
		JSONStringValue value4 = new JSONStringValue(type);
		dictionary.Add(key4, value4);
		JSONStringValue key5 = new JSONStringValue("char_id");
		JSONStringValue value5 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		dictionary.Add(key5, value5);
		JSONObjectCollection jSONObjectCollection = new JSONObjectCollection(dictionary);
		string pkData = jSONObjectCollection.ToString();
		NetworkManager.GetInstance().SendPacket(pkData);
		PacketData item = default(PacketData);
		item.m_PackData = pkData;
		item.m_ReqID = "tutorial_complete";
		item.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(item);
	}

	private void SendAllRepair()
	{
	}
}
