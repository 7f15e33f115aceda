/*
 * Builds the client's item, supply, inventory-slot, player-lookup and quest requests as flat JSON
 * objects and sends them to the server. Each public method fills a dictionary of JSONStringValue
 * pairs. Every request has "category" set to "Fnd", a "req_id" naming the request, and "char_id"
 * from GameDataObject's m_sLastPlayID, followed by the method's own fields. The dictionary is
 * wrapped in a JSONObjectCollection, serialized and passed to NetworkManager.SendPacket. The same
 * string and req_id are then appended as a PacketData to SharedObject2's m_SendPacketList, and
 * many methods also store context such as the calling scene on SharedObject2 first. Every value,
 * numbers included, goes out as a JSON string.
 */
using System.Collections.Generic;
using UnityEngine;
using JSONSharp;
using JSONSharp.Values;
using JSONSharp.Collections;

public partial class PacketSender : MonoBehaviour  {
	/// <summary>
	/// Requests the owned-item list for one category. itemCategory is sent as "ctg" and bEquip as
	/// "all_yn", passed through unchanged as a string. hairAcc is never sent; it is only written to
	/// SharedObject2.
	/// </summary>
	public void SendMyItemInfo(string itemCategory, string bEquip, string hairAcc){
	
		Dictionary<JSONStringValue, JSONValue> jsonTable = new Dictionary<JSONStringValue, JSONValue>();
		
		// This write happens before the dictionary is filled, so m_HairAcc already holds the new
		// value when the request goes out.
		SharedObject2.GetInstance().m_HairAcc= hairAcc;
		
		JSONStringValue category_key = new JSONStringValue("category");
		JSONStringValue category_value = new JSONStringValue("Fnd");
		jsonTable.Add(category_key, category_value);
		
		JSONStringValue req_id_key = new JSONStringValue("req_id");
		JSONStringValue req_id_value = new JSONStringValue("myitem_list");
		jsonTable.Add(req_id_key, req_id_value);
		
		JSONStringValue char_id_key = new JSONStringValue("char_id");
		// m_sLastPlayID is read at call time, so the request carries whatever character id the
		// field holds at that moment.
		JSONStringValue char_id_value = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		jsonTable.Add(char_id_key, char_id_value);
		
		JSONStringValue all_yn_key = new JSONStringValue("all_yn");
		JSONStringValue all_yn_value = new JSONStringValue(bEquip);
		jsonTable.Add(all_yn_key, all_yn_value);
		
		JSONStringValue ctg_key = new JSONStringValue("ctg");
		JSONStringValue ctg_value = new JSONStringValue(itemCategory);
		jsonTable.Add(ctg_key, ctg_value);
		
		JSONObjectCollection jsonObject = new JSONObjectCollection(jsonTable);
		// The serialized string is both sent and recorded, so the entry added to m_SendPacketList
		// is exactly the text that went out.
		string str = jsonObject.ToString();
		
		// The send comes before the record is appended; if SendPacket throws, nothing is added to
		// m_SendPacketList.
		NetworkManager.GetInstance().SendPacket(str);
		
		// PacketData is declared without new and filled field by field, which C# allows only for a
		// struct. Every field must be assigned before data is passed to Add, so adding a field to
		// PacketData means assigning it here and in each method below.
		PacketData data;
		data.m_PackData = str;
		// m_ReqID repeats the req_id literal put into the JSON by hand; changing one without the
		// other makes the recorded entry disagree with the packet.
		data.m_ReqID = "myitem_list";
		data.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(data);
	}
	
	/// <summary>
	/// Same shape as SendMyItemInfo but with req_id "myitem_supply_list". It has no category field
	/// and writes no shared state; only bEquip is sent, as "all_yn".
	/// </summary>
	public void SendMyItemSupplyInfo(string bEquip){
	
		Dictionary<JSONStringValue, JSONValue> jsonTable = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category_key = new JSONStringValue("category");
		JSONStringValue category_value = new JSONStringValue("Fnd");
		jsonTable.Add(category_key, category_value);
		
		JSONStringValue req_id_key = new JSONStringValue("req_id");
		JSONStringValue req_id_value = new JSONStringValue("myitem_supply_list");
		jsonTable.Add(req_id_key, req_id_value);
		
		JSONStringValue char_id_key = new JSONStringValue("char_id");
		JSONStringValue char_id_value = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		jsonTable.Add(char_id_key, char_id_value);
		
		JSONStringValue all_yn_key = new JSONStringValue("all_yn");
		JSONStringValue all_yn_value = new JSONStringValue(bEquip);
		jsonTable.Add(all_yn_key, all_yn_value);
		
		JSONObjectCollection jsonObject = new JSONObjectCollection(jsonTable);
		string str = jsonObject.ToString();
		
		NetworkManager.GetInstance().SendPacket(str);
		
		PacketData data;
		data.m_PackData = str;
		data.m_ReqID = "myitem_supply_list";
		data.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(data);

	}
	
	/// <summary>
	/// Requests details of one owned item by issue sequence. An empty ASeq returns before anything
	/// is stored or sent. A null ASeq is not equal to string.Empty, so it passes this check.
	/// </summary>
	public void SendMyItemDetailInfo(string ASeq, eScene scene , string selectItemSlot){
		if(ASeq == string.Empty){
			return;
		}
		
		// Scene and selected slot are stored only after the empty check, so an ignored call leaves
		// the previous values on SharedObject2.
		SharedObject2.GetInstance().SendScene = scene;
		SharedObject2.GetInstance().SelectItemSlot = selectItemSlot;
	
		Dictionary<JSONStringValue, JSONValue> jsonTable = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category_key = new JSONStringValue("category");
		JSONStringValue category_value = new JSONStringValue("Fnd");
		jsonTable.Add(category_key, category_value);
		
		JSONStringValue req_id_key = new JSONStringValue("req_id");
		JSONStringValue req_id_value = new JSONStringValue("myitem_info");
		jsonTable.Add(req_id_key, req_id_value);
		
		JSONStringValue char_id_key = new JSONStringValue("char_id");
		JSONStringValue char_id_value = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		jsonTable.Add(char_id_key, char_id_value);
		
		JSONStringValue issue_seq_key = new JSONStringValue("issue_seq");
		// ASeq is sent exactly as given, with no trimming or format check.
		JSONStringValue issue_seq_value = new JSONStringValue(ASeq);
		jsonTable.Add(issue_seq_key, issue_seq_value);
		
		JSONObjectCollection jsonObject = new JSONObjectCollection(jsonTable);
		string str = jsonObject.ToString();
		
		NetworkManager.GetInstance().SendPacket(str);
		
		PacketData data;
		data.m_PackData = str;
		data.m_ReqID = "myitem_info";
		data.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(data);
	}


	/// <summary>
	/// Uses the same empty-string guard as SendMyItemDetailInfo. Supply items are addressed by
	/// "item_id", carrying useItemName, instead of "issue_seq", and no slot is stored.
	/// </summary>
	public void SendMySupplyItemDetailInfo(string useItemName,eScene scene){
		if(useItemName == string.Empty){
			return;
		}
		
		SharedObject2.GetInstance().SendScene = scene;
		
		Dictionary<JSONStringValue, JSONValue> jsonTable = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category_key = new JSONStringValue("category");
		JSONStringValue category_value = new JSONStringValue("Fnd");
		jsonTable.Add(category_key, category_value);
		
		JSONStringValue req_id_key = new JSONStringValue("req_id");
		JSONStringValue req_id_value = new JSONStringValue("myitem_supply_info");
		jsonTable.Add(req_id_key, req_id_value);
		
		JSONStringValue char_id_key = new JSONStringValue("char_id");
		JSONStringValue char_id_value = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		jsonTable.Add(char_id_key, char_id_value);
		
		// The variables keep the issue_seq names, but the key text is "item_id"; the literal, not
		// the variable name, sets the field the server receives.
		JSONStringValue issue_seq_key = new JSONStringValue("item_id");
		JSONStringValue issue_seq_value = new JSONStringValue(useItemName);
		jsonTable.Add(issue_seq_key, issue_seq_value);
		
		JSONObjectCollection jsonObject = new JSONObjectCollection(jsonTable);
		string str = jsonObject.ToString();
		
		NetworkManager.GetInstance().SendPacket(str);
		
		PacketData data;
		data.m_PackData = str;
		data.m_ReqID = "myitem_supply_info";
		data.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(data);
				
	}
	
	/// <summary>
	/// Has no empty-string check, so SendScene is overwritten and a "myitem_repair" request is sent
	/// for any ASeq, including an empty one.
	/// </summary>
	public void SendMyItemRepairInfo(string ASeq , eScene scene){
		SharedObject2.GetInstance().SendScene = scene;

		Dictionary<JSONStringValue, JSONValue> jsonTable = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category_key = new JSONStringValue("category");
		JSONStringValue category_value = new JSONStringValue("Fnd");
		jsonTable.Add(category_key, category_value);
		
		JSONStringValue req_id_key = new JSONStringValue("req_id");
		JSONStringValue req_id_value = new JSONStringValue("myitem_repair");
		jsonTable.Add(req_id_key, req_id_value);
		
		JSONStringValue char_id_key = new JSONStringValue("char_id");
		JSONStringValue char_id_value = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		jsonTable.Add(char_id_key, char_id_value);
				
		JSONStringValue issue_seq_key = new JSONStringValue("issue_seq");
		JSONStringValue issue_seq_value = new JSONStringValue(ASeq);
		jsonTable.Add(issue_seq_key, issue_seq_value);
		
		JSONObjectCollection jsonObject = new JSONObjectCollection(jsonTable);
		string str = jsonObject.ToString();
		
		NetworkManager.GetInstance().SendPacket(str);
		
		PacketData data;
		data.m_PackData = str;
		data.m_ReqID = "myitem_repair";
		data.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(data);
	}
	
	/// <summary>
	/// Equips an owned item by issue_seq. It always adds "confirm_bind" with the fixed string "Y",
	/// and the caller cannot send another value.
	/// </summary>
	public void SendEquipInfo(string aSeq , eScene scene){
		SharedObject2.GetInstance().SendScene = scene;

		Dictionary<JSONStringValue, JSONValue> jsonTable = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category_key = new JSONStringValue("category");
		JSONStringValue category_value = new JSONStringValue("Fnd");
		jsonTable.Add(category_key, category_value);
		
		JSONStringValue req_id_key = new JSONStringValue("req_id");
		JSONStringValue req_id_value = new JSONStringValue("myitem_equip");
		jsonTable.Add(req_id_key, req_id_value);
		
		JSONStringValue char_id_key = new JSONStringValue("char_id");
		JSONStringValue char_id_value = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		jsonTable.Add(char_id_key, char_id_value);
		
		JSONStringValue issue_seq_key = new JSONStringValue("issue_seq");
		JSONStringValue issue_seq_value = new JSONStringValue(aSeq);
		jsonTable.Add(issue_seq_key, issue_seq_value);
		
		// Added after issue_seq, this makes the equip request five fields long, against four for
		// the detail and repair requests.
		JSONStringValue confirm_bind_key = new JSONStringValue("confirm_bind");
		JSONStringValue confirm_bind_value = new JSONStringValue("Y");
		jsonTable.Add(confirm_bind_key, confirm_bind_value);
		
		JSONObjectCollection jsonObject = new JSONObjectCollection(jsonTable);
		string str = jsonObject.ToString();
		
		NetworkManager.GetInstance().SendPacket(str);
		
		PacketData data;
		data.m_PackData = str;
		data.m_ReqID = "myitem_equip";
		data.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(data);
	}
	
	/// <summary>
	/// Mirrors SendEquipInfo with req_id "myitem_unequip", including the fixed "confirm_bind" of
	/// "Y", and stores the scene first.
	/// </summary>
	public void SendUnEquipInfo(string aSeq , eScene scene){
		SharedObject2.GetInstance().SendScene = scene;
		
		Dictionary<JSONStringValue, JSONValue> jsonTable = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category_key = new JSONStringValue("category");
		JSONStringValue category_value = new JSONStringValue("Fnd");
		jsonTable.Add(category_key, category_value);
		
		JSONStringValue req_id_key = new JSONStringValue("req_id");
		JSONStringValue req_id_value = new JSONStringValue("myitem_unequip");
		jsonTable.Add(req_id_key, req_id_value);
		
		JSONStringValue char_id_key = new JSONStringValue("char_id");
		JSONStringValue char_id_value = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		jsonTable.Add(char_id_key, char_id_value);
		
		JSONStringValue issue_seq_key = new JSONStringValue("issue_seq");
		JSONStringValue issue_seq_value = new JSONStringValue(aSeq);
		jsonTable.Add(issue_seq_key, issue_seq_value);
		
		JSONStringValue confirm_bind_key = new JSONStringValue("confirm_bind");
		JSONStringValue confirm_bind_value = new JSONStringValue("Y");
		jsonTable.Add(confirm_bind_key, confirm_bind_value);
		
		JSONObjectCollection jsonObject = new JSONObjectCollection(jsonTable);
		string str = jsonObject.ToString();
		
		NetworkManager.GetInstance().SendPacket(str);
		
		PacketData data;
		data.m_PackData = str;
		data.m_ReqID = "myitem_unequip";
		data.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(data);
	}
	
	/// <summary>
	/// Sells an owned item by issue_seq. It takes no scene, so SendScene keeps whatever an earlier
	/// call stored.
	/// </summary>
	public void SendSellMyItem(string aSeq){
		
		Dictionary<JSONStringValue, JSONValue> jsonTable = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category_key = new JSONStringValue("category");
		JSONStringValue category_value = new JSONStringValue("Fnd");
		jsonTable.Add(category_key, category_value);
		
		JSONStringValue req_id_key = new JSONStringValue("req_id");
		JSONStringValue req_id_value = new JSONStringValue("myitem_sell");
		jsonTable.Add(req_id_key, req_id_value);
		
		JSONStringValue char_id_key = new JSONStringValue("char_id");
		JSONStringValue char_id_value = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		jsonTable.Add(char_id_key, char_id_value);
		
		JSONStringValue issue_seq_key = new JSONStringValue("issue_seq");
		JSONStringValue issue_seq_value = new JSONStringValue(aSeq);
		jsonTable.Add(issue_seq_key, issue_seq_value);
		
		JSONObjectCollection jsonObject = new JSONObjectCollection(jsonTable);
		string str = jsonObject.ToString();
		
		NetworkManager.GetInstance().SendPacket(str);
		
		PacketData data;
		data.m_PackData = str;
		data.m_ReqID = "myitem_sell";
		data.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(data);
		
	}
	
	/// <summary>
	/// Sends the same req_id "myitem_unequip" as SendUnEquipInfo but without "confirm_bind" and
	/// without touching SendScene. Entries from the two methods share m_ReqID and differ only in
	/// their m_PackData text.
	/// </summary>
	public void SendNoEquipInfo(string aSeq){
		
		Dictionary<JSONStringValue, JSONValue> jsonTable = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category_key = new JSONStringValue("category");
		JSONStringValue category_value = new JSONStringValue("Fnd");
		jsonTable.Add(category_key, category_value);
		
		JSONStringValue req_id_key = new JSONStringValue("req_id");
		JSONStringValue req_id_value = new JSONStringValue("myitem_unequip");
		jsonTable.Add(req_id_key, req_id_value);
		
		JSONStringValue char_id_key = new JSONStringValue("char_id");
		JSONStringValue char_id_value = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		jsonTable.Add(char_id_key, char_id_value);
		
		JSONStringValue issue_seq_key = new JSONStringValue("issue_seq");
		JSONStringValue issue_seq_value = new JSONStringValue(aSeq);
		jsonTable.Add(issue_seq_key, issue_seq_value);
		
		JSONObjectCollection jsonObject = new JSONObjectCollection(jsonTable);
		string str = jsonObject.ToString();
		
		NetworkManager.GetInstance().SendPacket(str);
		
		PacketData data;
		data.m_PackData = str;
		data.m_ReqID = "myitem_unequip";
		data.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(data);
	}
	
	/// <summary>
	/// Equips a supply item by "item_id", behind a check on the tutorial flag.
	/// </summary>
	public void SendSupplyEquipInfo(string itemID ,eScene scene){
		
		// While g_ItemTutorial is false, the three listed item IDs are refused: each shows the
		// localized popup with key "138" and returns. For example, itemID "A0001_3_Gbait_5" with
		// the flag false sends nothing. Any other ID, or any ID once the flag is true, goes on to
		// the request.
		if(!SharedObject2.GetInstance().g_ItemTutorial)
		{
			// A string switch uses exact, case-sensitive equality, so a differently cased ID
			// matches no case and is sent. A null itemID also matches no case and falls through
			// without throwing.
			switch(itemID)
			{
			case "B0001_2_bait_1":
				GlobalFunc.LocalLanguagePopup("138");
				return;
			case "A0001_3_Gbait_5":
				GlobalFunc.LocalLanguagePopup("138");
				return;
			case "B0002_2_bait_1":
				GlobalFunc.LocalLanguagePopup("138");
				return;
			}
		}
		
		Dictionary<JSONStringValue, JSONValue> jsonTable = new Dictionary<JSONStringValue, JSONValue>();
		
		// Set after the check, so a refused call leaves SendScene unchanged.
		SharedObject2.GetInstance().SendScene = scene;
		
		JSONStringValue category_key = new JSONStringValue("category");
		JSONStringValue category_value = new JSONStringValue("Fnd");
		jsonTable.Add(category_key, category_value);
		
		JSONStringValue req_id_key = new JSONStringValue("req_id");
		JSONStringValue req_id_value = new JSONStringValue("myitem_equip_supply");
		jsonTable.Add(req_id_key, req_id_value);
		
		JSONStringValue char_id_key = new JSONStringValue("char_id");
		JSONStringValue char_id_value = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		jsonTable.Add(char_id_key, char_id_value);
		
		JSONStringValue issue_seq_key = new JSONStringValue("item_id");
		JSONStringValue issue_seq_value = new JSONStringValue(itemID);
		jsonTable.Add(issue_seq_key, issue_seq_value);
		
		JSONObjectCollection jsonObject = new JSONObjectCollection(jsonTable);
		string str = jsonObject.ToString();
		
		NetworkManager.GetInstance().SendPacket(str);

		
		PacketData data;
		data.m_PackData = str;
		data.m_ReqID = "myitem_equip_supply";
		data.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(data);

	}
	
	/// <summary>
	/// Counterpart of SendSupplyEquipInfo with req_id "myitem_unequip_supply" and no tutorial
	/// check, so any itemID is sent, including the three refused on equip.
	/// </summary>
	public void SendSupplyUnEquipInfo(string itemID , eScene scene){
	
		Dictionary<JSONStringValue, JSONValue> jsonTable = new Dictionary<JSONStringValue, JSONValue>();
		
		SharedObject2.GetInstance().SendScene = scene;
		
		JSONStringValue category_key = new JSONStringValue("category");
		JSONStringValue category_value = new JSONStringValue("Fnd");
		jsonTable.Add(category_key, category_value);
		
		JSONStringValue req_id_key = new JSONStringValue("req_id");
		JSONStringValue req_id_value = new JSONStringValue("myitem_unequip_supply");
		jsonTable.Add(req_id_key, req_id_value);
		
		JSONStringValue char_id_key = new JSONStringValue("char_id");
		JSONStringValue char_id_value = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		jsonTable.Add(char_id_key, char_id_value);
		
		JSONStringValue issue_seq_key = new JSONStringValue("item_id");
		JSONStringValue issue_seq_value = new JSONStringValue(itemID);
		jsonTable.Add(issue_seq_key, issue_seq_value);
		
		JSONObjectCollection jsonObject = new JSONObjectCollection(jsonTable);
		string str = jsonObject.ToString();
		
		NetworkManager.GetInstance().SendPacket(str);
		
		PacketData data;
		data.m_PackData = str;
		data.m_ReqID = "myitem_unequip_supply";
		data.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(data);
	}
	
	/// <summary>
	/// Buys an inventory slot for category aCtg, which is sent as "ctg" and written to two
	/// SharedObject2 fields.
	/// </summary>
	public void SendPurchaseInventorySlot(string aCtg){
		
		Dictionary<JSONStringValue, JSONValue> jsonTable = new Dictionary<JSONStringValue, JSONValue>();
		
		// g_ExtandInvenCtg is set before the JSON is built and ItemSlotCtg after the "ctg" pair is
		// added. Both hold aCtg by the time SendPacket runs.
		SharedObject2.GetInstance().g_ExtandInvenCtg = aCtg;
		
		JSONStringValue category_key = new JSONStringValue("category");
		JSONStringValue category_value = new JSONStringValue("Fnd");
		jsonTable.Add(category_key, category_value);
		
		JSONStringValue req_id_key = new JSONStringValue("req_id");
		JSONStringValue req_id_value = new JSONStringValue("myitem_slot_purchase");
		jsonTable.Add(req_id_key, req_id_value);
		
		JSONStringValue char_id_key = new JSONStringValue("char_id");
		JSONStringValue char_id_value = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		jsonTable.Add(char_id_key, char_id_value);
		
		JSONStringValue category_ctg_key = new JSONStringValue("ctg");
		JSONStringValue category_ctg_value = new JSONStringValue(aCtg);
		jsonTable.Add(category_ctg_key, category_ctg_value);
		
		SharedObject2.GetInstance().ItemSlotCtg = aCtg;
	
		
		JSONObjectCollection jsonObject = new JSONObjectCollection(jsonTable);
		string str = jsonObject.ToString();
		
		NetworkManager.GetInstance().SendPacket(str);
		
		PacketData data;
		data.m_PackData = str;
		data.m_ReqID = "myitem_slot_purchase";
		data.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(data);
	}
	
	/// <summary>
	/// Looks up another player: req_id "target_info" with friendname sent as "target_id". The scene
	/// is stored before the dictionary is built.
	/// </summary>
	public void SendFriendInfo(string friendname, eScene scene){	
		
		SharedObject2.GetInstance().SendScene = scene;
		
		Dictionary<JSONStringValue, JSONValue> jsonTable = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category_key = new JSONStringValue("category");
		JSONStringValue category_value = new JSONStringValue("Fnd");
		jsonTable.Add(category_key, category_value);
		
		JSONStringValue req_id_key = new JSONStringValue("req_id");
		JSONStringValue req_id_value = new JSONStringValue("target_info");
		jsonTable.Add(req_id_key, req_id_value);
		
		JSONStringValue char_id_key = new JSONStringValue("char_id");
		JSONStringValue char_id_value = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		jsonTable.Add(char_id_key, char_id_value);
		
		JSONStringValue category_ctg_key = new JSONStringValue("target_id");
		JSONStringValue category_ctg_value = new JSONStringValue(friendname);
		jsonTable.Add(category_ctg_key, category_ctg_value);
		
		JSONObjectCollection jsonObject = new JSONObjectCollection(jsonTable);
		string str = jsonObject.ToString();
		
		NetworkManager.GetInstance().SendPacket(str);
		
		PacketData data;
		data.m_PackData = str;
		data.m_ReqID = "target_info";
		data.m_IsPackSend = true;
	
		SharedObject2.GetInstance().m_SendPacketList.Add(data);
	}
	
	
	/// <summary>
	/// Sends a main-quest request, marked by "main_yn" set to "Y", with the quest given as
	/// "quest_id".
	/// </summary>
	public void SendQuestExec(eScene scene , int questid,string region_stage){
		int map_id = GameDataObject.GetInstance().m_iMapID;
		cMapInfo cMap = XmlDatabase.GetInstance().GetMapInfo(map_id);
		int stage_id = GameDataObject.GetInstance().m_iSelectedStage; 
		// The region_stage that is sent is built from GameDataObject's m_iMapID and
		// m_iSelectedStage joined by an underscore. For example, map 12 and stage 3 give "12_3".
		region_stage = map_id.ToString()+"_"+stage_id.ToString();
		
		SharedObject2.GetInstance().SendScene = scene;
		
		Dictionary<JSONStringValue, JSONValue> jsonTable = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category_key = new JSONStringValue("category");
		JSONStringValue category_value = new JSONStringValue("Fnd");
		jsonTable.Add(category_key, category_value);
		
		JSONStringValue req_id_key = new JSONStringValue("req_id");
		JSONStringValue req_id_value = new JSONStringValue("quest_exec");
		jsonTable.Add(req_id_key, req_id_value);
		
		JSONStringValue char_id_key = new JSONStringValue("char_id");
		JSONStringValue char_id_value = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		jsonTable.Add(char_id_key, char_id_value);
		
		JSONStringValue main_yn_key = new JSONStringValue("main_yn");
		JSONStringValue main_yn_value = new JSONStringValue("Y");
		jsonTable.Add(main_yn_key, main_yn_value);
		
		JSONStringValue quest_id_key = new JSONStringValue("quest_id");
		// Concatenating with "" turns the int into text, so 42 becomes "42" and -1 becomes "-1".
		// The id goes out as a JSON string, not a number.
		JSONStringValue quest_id_value = new JSONStringValue((""+questid));
		jsonTable.Add(quest_id_key, quest_id_value);
		
		JSONStringValue region_stage_key = new JSONStringValue("region_stage");
		// region_stage is the last field added, so the request carries six pairs in all.
		JSONStringValue region_stage_value = new JSONStringValue(region_stage); 
		jsonTable.Add(region_stage_key, region_stage_value);
		
		
		JSONObjectCollection jsonObject = new JSONObjectCollection(jsonTable);
		string str = jsonObject.ToString();
		
		NetworkManager.GetInstance().SendPacket(str);
		
		PacketData data;
		data.m_PackData = str;
		data.m_ReqID = "quest_exec";
		data.m_IsPackSend = true;
	
		SharedObject2.GetInstance().m_SendPacketList.Add(data);
		
	}
	
	/// <summary>
	/// Shares req_id "quest_exec" with SendQuestExec but sends "main_yn" "N" and "quest_seq" in
	/// place of "quest_id". It takes no scene, so SendScene is left as it was.
	/// </summary>
	public void SendSubQuestExec(int questseq, string region_stage){
		if(region_stage == string.Empty){
			region_stage = "\"\"";
		}
		
		int map_id = GameDataObject.GetInstance().m_iMapID;
		cMapInfo cMap = XmlDatabase.GetInstance().GetMapInfo(map_id);
		int stage_id = GameDataObject.GetInstance().m_iSelectedStage; 
		// The region_stage that is sent comes from the current map and selected stage in the same
		// "map_stage" form as SendQuestExec. For example, map 5 and stage 1 give "5_1".
		region_stage = map_id.ToString()+"_"+stage_id.ToString();
		
		Dictionary<JSONStringValue, JSONValue> jsonTable = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category_key = new JSONStringValue("category");
		JSONStringValue category_value = new JSONStringValue("Fnd");
		jsonTable.Add(category_key, category_value);
		
		JSONStringValue req_id_key = new JSONStringValue("req_id");
		JSONStringValue req_id_value = new JSONStringValue("quest_exec");
		jsonTable.Add(req_id_key, req_id_value);
		
		JSONStringValue char_id_key = new JSONStringValue("char_id");
		JSONStringValue char_id_value = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		jsonTable.Add(char_id_key, char_id_value);
		
		JSONStringValue main_yn_key = new JSONStringValue("main_yn");
		JSONStringValue main_yn_value = new JSONStringValue("N");
		jsonTable.Add(main_yn_key, main_yn_value);

		JSONStringValue quest_seq_key = new JSONStringValue("quest_seq");
		// questseq is turned into text the same way as quest_id above, so 7 is sent as "7".
		JSONStringValue quest_seq_value = new JSONStringValue((""+questseq));
		jsonTable.Add(quest_seq_key, quest_seq_value);
		
		JSONStringValue region_stage_key = new JSONStringValue("region_stage");
		JSONStringValue region_stage_value = new JSONStringValue(region_stage); 
		jsonTable.Add(region_stage_key, region_stage_value);
		
		JSONObjectCollection jsonObject = new JSONObjectCollection(jsonTable);
		string str = jsonObject.ToString();
		
		NetworkManager.GetInstance().SendPacket(str);
		
		PacketData data;
		data.m_PackData = str;
		// Both quest methods record m_ReqID "quest_exec", so main and sub quest entries in
		// m_SendPacketList are told apart only by the "main_yn" text inside m_PackData.
		data.m_ReqID = "quest_exec";
		data.m_IsPackSend = true;
	
		SharedObject2.GetInstance().m_SendPacketList.Add(data);
		
	}
	
}
