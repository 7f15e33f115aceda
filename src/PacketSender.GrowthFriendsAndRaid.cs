/*
 * Builds and sends "Fnd" category request packets to the game server. Each public method fills a
 * fresh dictionary of JSON string keys and values: category, req_id, and whatever ids that request
 * needs. It wraps the dictionary in a JSONObjectCollection, turns it into text with ToString, and
 * passes the text to NetworkManager.SendPacket. After sending, each method appends a PacketData
 * record to SharedObject2.m_SendPacketList holding the same text, the same req_id and a sent flag.
 * Most methods read the player's char_id from GameDataObject.m_sLastPlayID at call time, so that
 * value must be set first. No method here waits for or reads a reply.
 */
using UnityEngine;
using System.Collections.Generic;
using JSONSharp;
using JSONSharp.Collections;
using JSONSharp.Values;
public partial class PacketSender : MonoBehaviour {

	/// <summary>
	/// Requests region_info for the current map and character. Both ids are read from
	/// GameDataObject when the method runs, so calling it before m_iMapID is updated sends the
	/// previous map.
	/// </summary>
	public void SendStageInfo()
	{
		// Dictionary.Add throws ArgumentException on a repeated key, so each key may be added only
		// once. Adding a second char_id or req_id here would make the whole call fail before
		// anything is sent.
		Dictionary<JSONStringValue,JSONValue> template = new Dictionary<JSONStringValue,JSONValue>();
		
		JSONStringValue cStringValue = new JSONStringValue("category");
		JSONStringValue cStringValueV = new JSONStringValue("Fnd");
		// category is "Fnd" in every request built in this class.
		template.Add(cStringValue, cStringValueV);
		
		JSONStringValue requestIDStringValue = new JSONStringValue("req_id");
		JSONStringValue requestIDStringValueV = new JSONStringValue("region_info");
		template.Add(requestIDStringValue, requestIDStringValueV);

		JSONStringValue CONSTANT_21_KEY = new JSONStringValue("region_id");
		// The map id is turned into text with Convert.ToString, so a map id of 12 goes out as the
		// string "12", not a JSON number. Every value in these packets is a JSONStringValue.
		JSONStringValue CONSTANT_21_VALUE = new JSONStringValue( System.Convert.ToString(GameDataObject.GetInstance().m_iMapID) );
		template.Add( CONSTANT_21_KEY, CONSTANT_21_VALUE );
		
		JSONStringValue CONSTANT_1_KEY = new JSONStringValue("char_id");
		JSONStringValue CONSTANT_1_VALUE = new JSONStringValue( GameDataObject.GetInstance().m_sLastPlayID );
		template.Add( CONSTANT_1_KEY, CONSTANT_1_VALUE );
		
		JSONObjectCollection collection = new  JSONObjectCollection(template);
		// The text from ToString is the wire form. The same string is both sent and stored below,
		// so the record holds exactly what SendPacket was given.
		string packet = collection.ToString();
		// The packet is sent before the record is added. If SendPacket throws, no PacketData entry
		// is written for this request.
		NetworkManager.GetInstance().SendPacket(packet);
		// PacketData is declared without new and filled field by field. C# accepts that only for a
		// struct whose fields are all assigned before use, so these three assignments cover every
		// field, and Add stores a copy in the list.
		PacketData tempPack;
		tempPack.m_PackData = packet;
		// m_ReqID repeats the literal used for req_id above. The two must be kept equal by hand
		// whenever a request id is renamed.
		tempPack.m_ReqID = "region_info";
		tempPack.m_IsPackSend = true;	
		// Entries are only appended here; this class never removes anything from m_SendPacketList.
		SharedObject2.GetInstance().m_SendPacketList.Add(tempPack);
	} //public void SendStageInfo()

	/// <summary>
	/// Asks for the cost of repairing all equipped items. Only category, req_id and char_id are
	/// sent, with no item list.
	/// </summary>
	public void SendAllRepairItem()
	{
		Dictionary<JSONStringValue, JSONValue> template = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue cStringValue = new JSONStringValue("category");
		JSONStringValue cStringValueV = new JSONStringValue("Fnd");
		template.Add(cStringValue, cStringValueV);
		
		JSONStringValue requestIDStringValue = new JSONStringValue("req_id");
		// This request id is sent exactly as spelled and repeated in m_ReqID below. Changing one
		// copy without the other makes the record disagree with the packet.
		JSONStringValue requestIDStringValueV = new JSONStringValue("myitem_repair_all_equpied_cost");
		template.Add(requestIDStringValue, requestIDStringValueV);
		
		JSONStringValue CONSTANT_1_KEY = new JSONStringValue("char_id");
		JSONStringValue CONSTANT_1_VALUE = new JSONStringValue( GameDataObject.GetInstance().m_sLastPlayID );
		template.Add( CONSTANT_1_KEY, CONSTANT_1_VALUE );

		JSONObjectCollection collection = new  JSONObjectCollection(template);
		string packet = collection.ToString();
		NetworkManager.GetInstance().SendPacket(packet);

		PacketData tempPack;
		tempPack.m_PackData = packet;
		tempPack.m_ReqID = "myitem_repair_all_equpied_cost";
		tempPack.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(tempPack);
	} //public void SendAllRepairItem()

	/// <summary>
	/// Requests the feed list with a flag chosen by the caller. The flag is both sent under the key
	/// flag and kept in shared state.
	/// </summary>
	public void SendFeedListForAll(string feedFlag)
	{
		Dictionary<JSONStringValue, JSONValue> template = new Dictionary<JSONStringValue, JSONValue>();
		// The flag is stored before the packet is built, so g_FriendFeedFlag already holds the new
		// value even if sending throws. It goes on SharedObject, not on SharedObject2, which holds
		// the send list.
		SharedObject.GetInstance().g_FriendFeedFlag = feedFlag;

		JSONStringValue cStringValue = new JSONStringValue("category");
		JSONStringValue cStringValueV = new JSONStringValue("Fnd");
		template.Add(cStringValue, cStringValueV);
		
		JSONStringValue requestIDStringValue = new JSONStringValue("req_id");
		JSONStringValue requestIDStringValueV = new JSONStringValue("feed_list_for_all");
		template.Add(requestIDStringValue, requestIDStringValueV);
		
		JSONStringValue CONSTANT_1_KEY = new JSONStringValue("char_id");
		JSONStringValue CONSTANT_1_VALUE = new JSONStringValue( GameDataObject.GetInstance().m_sLastPlayID );
		template.Add( CONSTANT_1_KEY, CONSTANT_1_VALUE );

		JSONStringValue CONSTANT_2_KEY = new JSONStringValue("flag");
		JSONStringValue CONSTANT_2_VALUE = new JSONStringValue( feedFlag );
		template.Add( CONSTANT_2_KEY, CONSTANT_2_VALUE );

		JSONObjectCollection collection = new  JSONObjectCollection(template);
		string packet = collection.ToString();
		NetworkManager.GetInstance().SendPacket(packet);

		PacketData tempPack;
		tempPack.m_PackData = packet;
		tempPack.m_ReqID = "feed_list_for_all";
		tempPack.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(tempPack);
	} //public void SendFeedListForAll(string feedFlag)

	/// <summary>
	/// Claims a collection reward. selectIndexName is sent unchanged as collection_id, next to
	/// char_id from GameDataObject.
	/// </summary>
	public void SendIndexBookReward(string selectIndexName)
	{
		Dictionary<JSONStringValue, JSONValue> template = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue cStringValue = new JSONStringValue("category");
		JSONStringValue cStringValueV = new JSONStringValue("Fnd");
		template.Add(cStringValue, cStringValueV);
		
		JSONStringValue requestIDStringValue = new JSONStringValue("req_id");
		JSONStringValue requestIDStringValueV = new JSONStringValue("collection_reward");
		template.Add(requestIDStringValue, requestIDStringValueV);
		
		JSONStringValue CONSTANT_1_KEY = new JSONStringValue("char_id");
		JSONStringValue CONSTANT_1_VALUE = new JSONStringValue( GameDataObject.GetInstance().m_sLastPlayID );
		template.Add( CONSTANT_1_KEY, CONSTANT_1_VALUE );

		JSONStringValue CONSTANT_2_KEY = new JSONStringValue("collection_id");
		JSONStringValue CONSTANT_2_VALUE = new JSONStringValue( selectIndexName );
		template.Add( CONSTANT_2_KEY, CONSTANT_2_VALUE );

		JSONObjectCollection collection = new  JSONObjectCollection(template);
		string packet = collection.ToString();
		NetworkManager.GetInstance().SendPacket(packet);

		PacketData tempPack;
		tempPack.m_PackData = packet;
		tempPack.m_ReqID = "collection_reward";
		tempPack.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(tempPack);
	} //public void SendIndexBookReward(string selectIndexName)

	/// <summary>
	/// Asks for growth info of a product item by item_id. Unlike most methods here it sends no
	/// char_id, so it does not depend on m_sLastPlayID being set.
	/// </summary>
	public void SendProdItemGrowthInfo(string itemID)
	{
		Dictionary<JSONStringValue, JSONValue> template = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue cStringValue = new JSONStringValue("category");
		JSONStringValue cStringValueV = new JSONStringValue("Fnd");
		template.Add(cStringValue, cStringValueV);
		
		JSONStringValue requestIDStringValue = new JSONStringValue("req_id");
		JSONStringValue requestIDStringValueV = new JSONStringValue("prod_item_growth_info");
		template.Add(requestIDStringValue, requestIDStringValueV);
		
		JSONStringValue CONSTANT_2_KEY = new JSONStringValue("item_id");
		JSONStringValue CONSTANT_2_VALUE = new JSONStringValue( itemID );
		template.Add( CONSTANT_2_KEY, CONSTANT_2_VALUE );
		
		JSONObjectCollection collection = new  JSONObjectCollection(template);
		string packet = collection.ToString();
		NetworkManager.GetInstance().SendPacket(packet);
		
		PacketData tempPack;
		tempPack.m_PackData = packet;
		tempPack.m_ReqID = "prod_item_growth_info";
		tempPack.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(tempPack);
	} //public void SendProdItemGrowthInfo(string itemID)

	/// <summary>
	/// Sends exec_grow_costume for one fishing sequence number, passed through unchanged as
	/// fishing_seq. char_id is added to the dictionary first here instead of after req_id; the key
	/// order in the output is whatever JSONObjectCollection produces.
	/// </summary>
	public void SendExecGorwCostome(string fishSeqNum)
	{
		Dictionary<JSONStringValue, JSONValue> template = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue CONSTANT_2_KEY = new JSONStringValue("char_id");
		JSONStringValue CONSTANT_2_VALUE = new JSONStringValue( GameDataObject.GetInstance().m_sLastPlayID );
		template.Add( CONSTANT_2_KEY, CONSTANT_2_VALUE );
		
		JSONStringValue cStringValue = new JSONStringValue("category");
		JSONStringValue cStringValueV = new JSONStringValue("Fnd");
		template.Add(cStringValue, cStringValueV);
		
		JSONStringValue requestIDStringValue = new JSONStringValue("req_id");
		JSONStringValue requestIDStringValueV = new JSONStringValue("exec_grow_costume");
		template.Add(requestIDStringValue, requestIDStringValueV);

		JSONStringValue CONSTANT_1_KEY = new JSONStringValue("fishing_seq");
		JSONStringValue CONSTANT_1_VALUE = new JSONStringValue( fishSeqNum );
		template.Add( CONSTANT_1_KEY, CONSTANT_1_VALUE );
		
		JSONObjectCollection collection = new  JSONObjectCollection(template);
		string packet = collection.ToString();
		NetworkManager.GetInstance().SendPacket(packet);
		
		PacketData tempPack;
		tempPack.m_PackData = packet;
		tempPack.m_ReqID = "exec_grow_costume";
		tempPack.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(tempPack);
	} //public void SendExecGorwCostome(string fishSeqNum)

	/// <summary>
	/// Requests details for a shop item by item_id, without char_id. isPackage is not put into the
	/// packet at all.
	/// </summary>
	public void SendShopItemDetailInfo(string itemID, bool isPackage)
	{
		Dictionary<JSONStringValue, JSONValue> template = new Dictionary<JSONStringValue, JSONValue>();

		// isPackage is kept only in SharedObject2.g_IsPackage and is written before sending. After
		// two calls in a row, only the second value remains there.
		SharedObject2.GetInstance().g_IsPackage = isPackage;
		
		JSONStringValue cStringValue = new JSONStringValue("category");
		JSONStringValue cStringValueV = new JSONStringValue("Fnd");
		template.Add(cStringValue, cStringValueV);
		
		JSONStringValue requestIDStringValue = new JSONStringValue("req_id");
		JSONStringValue requestIDStringValueV = new JSONStringValue("item_detail_before_issued");
		template.Add(requestIDStringValue, requestIDStringValueV);
		
		JSONStringValue CONSTANT_2_KEY = new JSONStringValue("item_id");
		JSONStringValue CONSTANT_2_VALUE = new JSONStringValue( itemID );
		template.Add( CONSTANT_2_KEY, CONSTANT_2_VALUE );
		
		JSONObjectCollection collection = new  JSONObjectCollection(template);
		string packet = collection.ToString();
		NetworkManager.GetInstance().SendPacket(packet);
		
		PacketData tempPack;
		tempPack.m_PackData = packet;
		tempPack.m_ReqID = "item_detail_before_issued";
		tempPack.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(tempPack);
	} //public void SendShopItemDetailInfo(string itemID, bool isPackage)

	/// <summary>
	/// Requests growth info for an owned item, identified by the caller's sequence string sent as
	/// issue_seq, next to char_id.
	/// </summary>
	public void SendMyItemGrowInfo(string seqNum)
	{
		Dictionary<JSONStringValue, JSONValue> template = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue CONSTANT_2_KEY = new JSONStringValue("char_id");
		JSONStringValue CONSTANT_2_VALUE = new JSONStringValue( GameDataObject.GetInstance().m_sLastPlayID );
		template.Add( CONSTANT_2_KEY, CONSTANT_2_VALUE );
		
		JSONStringValue cStringValue = new JSONStringValue("category");
		JSONStringValue cStringValueV = new JSONStringValue("Fnd");
		template.Add(cStringValue, cStringValueV);
		
		JSONStringValue requestIDStringValue = new JSONStringValue("req_id");
		JSONStringValue requestIDStringValueV = new JSONStringValue("myitem_growth_info");
		template.Add(requestIDStringValue, requestIDStringValueV);
		
		JSONStringValue CONSTANT_1_KEY = new JSONStringValue("issue_seq");
		JSONStringValue CONSTANT_1_VALUE = new JSONStringValue( seqNum );
		template.Add( CONSTANT_1_KEY, CONSTANT_1_VALUE );
		
		JSONObjectCollection collection = new  JSONObjectCollection(template);
		string packet = collection.ToString();
		NetworkManager.GetInstance().SendPacket(packet);
		
		PacketData tempPack;
		tempPack.m_PackData = packet;
		tempPack.m_ReqID = "myitem_growth_info";
		tempPack.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(tempPack);
	} //public void SendMyItemGrowInfo(string seqNum)

	/// <summary>
	/// Requests the tutorial list for the current character. The packet holds only char_id,
	/// category and req_id, so its content depends entirely on m_sLastPlayID.
	/// </summary>
	public void SendTutorialList()
	{
		Dictionary<JSONStringValue, JSONValue> template = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue CONSTANT_2_KEY = new JSONStringValue("char_id");
		JSONStringValue CONSTANT_2_VALUE = new JSONStringValue( GameDataObject.GetInstance().m_sLastPlayID );
		template.Add( CONSTANT_2_KEY, CONSTANT_2_VALUE );
		
		JSONStringValue cStringValue = new JSONStringValue("category");
		JSONStringValue cStringValueV = new JSONStringValue("Fnd");
		template.Add(cStringValue, cStringValueV);
		
		JSONStringValue requestIDStringValue = new JSONStringValue("req_id");
		JSONStringValue requestIDStringValueV = new JSONStringValue("tutorial_list");
		template.Add(requestIDStringValue, requestIDStringValueV);
		
		JSONObjectCollection collection = new  JSONObjectCollection(template);
		string packet = collection.ToString();
		NetworkManager.GetInstance().SendPacket(packet);
		
		PacketData tempPack;
		tempPack.m_PackData = packet;
		tempPack.m_ReqID = "tutorial_list";
		tempPack.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(tempPack);
	} //public void SendTutorialList()

	/// <summary>
	/// Requests the top collection record for one fish, sent as fish_id together with the current
	/// char_id.
	/// </summary>
	public void SendCollectionTopRecord(string fishID)
	{
		Dictionary<JSONStringValue, JSONValue> template = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue CONSTANT_2_KEY = new JSONStringValue("char_id");
		JSONStringValue CONSTANT_2_VALUE = new JSONStringValue( GameDataObject.GetInstance().m_sLastPlayID );
		template.Add( CONSTANT_2_KEY, CONSTANT_2_VALUE );
		
		JSONStringValue cStringValue = new JSONStringValue("category");
		JSONStringValue cStringValueV = new JSONStringValue("Fnd");
		template.Add(cStringValue, cStringValueV);
		
		JSONStringValue requestIDStringValue = new JSONStringValue("req_id");
		JSONStringValue requestIDStringValueV = new JSONStringValue("collection_top_record");
		template.Add(requestIDStringValue, requestIDStringValueV);
		
		JSONStringValue CONSTANT_1_KEY = new JSONStringValue("fish_id");
		JSONStringValue CONSTANT_1_VALUE = new JSONStringValue( fishID );
		template.Add( CONSTANT_1_KEY, CONSTANT_1_VALUE );
		
		JSONObjectCollection collection = new  JSONObjectCollection(template);
		string packet = collection.ToString();
		NetworkManager.GetInstance().SendPacket(packet);
		
		PacketData tempPack;
		tempPack.m_PackData = packet;
		tempPack.m_ReqID = "collection_top_record";
		tempPack.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(tempPack);
	} //public void SendCollectionTopRecord(string fishID)

	/// <summary>
	/// Sends guest_check keyed only by the device id string. There is no char_id or account_id, so
	/// it does not need a selected character or a stored account id.
	/// </summary>
	public void SendGuestLogin(string udid)
	{
				// Writes a Unity console log line on every call, before the packet is built.
				Debug.Log("DEV SendGuestLogin( string udid )");

		Dictionary<JSONStringValue, JSONValue> template = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue cStringValue = new JSONStringValue("category");
		JSONStringValue cStringValueV = new JSONStringValue("Fnd");
		template.Add(cStringValue, cStringValueV);
		
		JSONStringValue requestIDStringValue = new JSONStringValue("req_id");
		JSONStringValue requestIDStringValueV = new JSONStringValue("guest_check");
		template.Add(requestIDStringValue, requestIDStringValueV);

		JSONStringValue CONSTANT_1_KEY = new JSONStringValue("udid");
		// The caller's udid string is sent as given, with no check or trimming in this method.
		JSONStringValue CONSTANT_1_VALUE = new JSONStringValue( udid );
		template.Add( CONSTANT_1_KEY, CONSTANT_1_VALUE );
		
		JSONObjectCollection collection = new  JSONObjectCollection(template);
		string packet = collection.ToString();
		NetworkManager.GetInstance().SendPacket(packet);

		PacketData tempPack;
		tempPack.m_PackData = packet;
		tempPack.m_ReqID = "guest_check";
		tempPack.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(tempPack);
	} //public void SendGuestLogin(string udid)

	/// <summary>
	/// Sends the player's account id from SharedObject2.AccountID instead of char_id, plus
	/// friendList as a single string under friend_account.
	/// </summary>
	public void SendKakaoFriend(string friendList)
	{
		Dictionary<JSONStringValue, JSONValue> template = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue cStringValue = new JSONStringValue("category");
		JSONStringValue cStringValueV = new JSONStringValue("Fnd");
		template.Add(cStringValue, cStringValueV);
		
		JSONStringValue requestIDStringValue = new JSONStringValue("req_id");
		JSONStringValue requestIDStringValueV = new JSONStringValue("friend_kakao");
		template.Add(requestIDStringValue, requestIDStringValueV);
		
		JSONStringValue CONSTANT_2_KEY = new JSONStringValue("account_id");
		JSONStringValue CONSTANT_2_VALUE = new JSONStringValue( SharedObject2.GetInstance().AccountID );
		template.Add( CONSTANT_2_KEY, CONSTANT_2_VALUE );
		
		JSONStringValue CONSTANT_1_KEY = new JSONStringValue("friend_account");
		// friendList is neither split nor encoded here, so the caller must already have joined it
		// into the form the receiver reads.
		JSONStringValue CONSTANT_1_VALUE = new JSONStringValue( friendList );
		template.Add( CONSTANT_1_KEY, CONSTANT_1_VALUE );
		
		JSONObjectCollection collection = new  JSONObjectCollection(template);
		string packet = collection.ToString();
		NetworkManager.GetInstance().SendPacket(packet);

		PacketData tempPack;
		tempPack.m_PackData = packet;
		tempPack.m_ReqID = "friend_kakao";
		tempPack.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(tempPack);
	} //public void SendKakaoFriend(string friendList)

	/// <summary>
	/// Requests the invite list for the current character; only char_id is sent besides category
	/// and req_id.
	/// </summary>
	public void SendInviteKakaoList()
	{
		Dictionary<JSONStringValue, JSONValue> template = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue cStringValue = new JSONStringValue("category");
		JSONStringValue cStringValueV = new JSONStringValue("Fnd");
		template.Add(cStringValue, cStringValueV);
		
		JSONStringValue requestIDStringValue = new JSONStringValue("req_id");
		JSONStringValue requestIDStringValueV = new JSONStringValue("invite_kakao_list");
		template.Add(requestIDStringValue, requestIDStringValueV);
		
		JSONStringValue CONSTANT_1_KEY = new JSONStringValue("char_id");
		JSONStringValue CONSTANT_1_VALUE = new JSONStringValue( GameDataObject.GetInstance().m_sLastPlayID );
		template.Add( CONSTANT_1_KEY, CONSTANT_1_VALUE );
		
		JSONObjectCollection collection = new  JSONObjectCollection(template);
		string packet = collection.ToString();
		NetworkManager.GetInstance().SendPacket(packet);
		
		PacketData tempPack;
		tempPack.m_PackData = packet;
		tempPack.m_ReqID = "invite_kakao_list";
		tempPack.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(tempPack);
	} //public void SendInviteKakaoList()

	/// <summary>
	/// Reports a sent invitation. The invited account id goes under friend_account, the same key
	/// SendKakaoFriend uses for its whole list string; here it holds one id.
	/// </summary>
	public void SendInviteKakaoAfter(string accountID)
	{
		Dictionary<JSONStringValue, JSONValue> template = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue cStringValue = new JSONStringValue("category");
		JSONStringValue cStringValueV = new JSONStringValue("Fnd");
		template.Add(cStringValue, cStringValueV);
		
		JSONStringValue requestIDStringValue = new JSONStringValue("req_id");
		JSONStringValue requestIDStringValueV = new JSONStringValue("invite_kakao_after_send");
		template.Add(requestIDStringValue, requestIDStringValueV);
		
		JSONStringValue CONSTANT_2_KEY = new JSONStringValue("char_id");
		JSONStringValue CONSTANT_2_VALUE = new JSONStringValue( GameDataObject.GetInstance().m_sLastPlayID );
		template.Add( CONSTANT_2_KEY, CONSTANT_2_VALUE );
		
		JSONStringValue CONSTANT_1_KEY = new JSONStringValue("friend_account");
		// accountID is passed through unchanged; char_id identifies the sender and friend_account
		// the invitee.
		JSONStringValue CONSTANT_1_VALUE = new JSONStringValue( accountID );
		template.Add( CONSTANT_1_KEY, CONSTANT_1_VALUE );
		
		JSONObjectCollection collection = new  JSONObjectCollection(template);
		string packet = collection.ToString();
		NetworkManager.GetInstance().SendPacket(packet);
		
		PacketData tempPack;
		tempPack.m_PackData = packet;
		tempPack.m_ReqID = "invite_kakao_after_send";
		tempPack.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(tempPack);
	} //public void SendInviteKakaoAfter(string accountID)

	/// <summary>
	/// Asks to unfollow targetID on behalf of the current char_id. Both ids are plain strings, and
	/// no local friend data is changed here.
	/// </summary>
	public void SendUnFollowFriend(string targetID)
	{
		Dictionary<JSONStringValue, JSONValue> template = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue cStringValue = new JSONStringValue("category");
		JSONStringValue cStringValueV = new JSONStringValue("Fnd");
		template.Add(cStringValue, cStringValueV);
		
		JSONStringValue requestIDStringValue = new JSONStringValue("req_id");
		JSONStringValue requestIDStringValueV = new JSONStringValue("unfollow_friend");
		template.Add(requestIDStringValue, requestIDStringValueV);
		
		JSONStringValue CONSTANT_2_KEY = new JSONStringValue("char_id");
		JSONStringValue CONSTANT_2_VALUE = new JSONStringValue( GameDataObject.GetInstance().m_sLastPlayID );
		template.Add( CONSTANT_2_KEY, CONSTANT_2_VALUE );
		
		JSONStringValue CONSTANT_1_KEY = new JSONStringValue("target_id");
		JSONStringValue CONSTANT_1_VALUE = new JSONStringValue( targetID );
		template.Add( CONSTANT_1_KEY, CONSTANT_1_VALUE );
		
		JSONObjectCollection collection = new  JSONObjectCollection(template);
		string packet = collection.ToString();
		NetworkManager.GetInstance().SendPacket(packet);
		
		PacketData tempPack;
		tempPack.m_PackData = packet;
		tempPack.m_ReqID = "unfollow_friend";
		tempPack.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(tempPack);
	} //public void SendUnFollowFriend(string targetID)
	
	/// <summary>
	/// Requests the super raid list for the current character, with char_id as the only parameter.
	/// </summary>
	public void SendSuperRaidList()
	{
		Dictionary<JSONStringValue, JSONValue> template = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue cStringValue = new JSONStringValue("category");
		JSONStringValue cStringValueV = new JSONStringValue("Fnd");
		template.Add(cStringValue, cStringValueV);
		
		JSONStringValue requestIDStringValue = new JSONStringValue("req_id");
		JSONStringValue requestIDStringValueV = new JSONStringValue("super_raid_list");
		template.Add(requestIDStringValue, requestIDStringValueV);
		
		JSONStringValue CONSTANT_1_KEY = new JSONStringValue("char_id");
		JSONStringValue CONSTANT_1_VALUE = new JSONStringValue( GameDataObject.GetInstance().m_sLastPlayID );
		template.Add( CONSTANT_1_KEY, CONSTANT_1_VALUE );
		
		JSONObjectCollection collection = new  JSONObjectCollection(template);
		string packet = collection.ToString();
		NetworkManager.GetInstance().SendPacket(packet);
		
		PacketData tempPack;
		tempPack.m_PackData = packet;
		tempPack.m_ReqID = "super_raid_list";
		tempPack.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(tempPack);
	} //public void SendSuperRaidList()
	
	/// <summary>
	/// Joins a super raid without taking a parameter. The raid sequence comes from shared state, so
	/// the caller must select the raid there first.
	/// </summary>
	public void SendSuperRaidJoin()
	{
		Dictionary<JSONStringValue, JSONValue> template = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue cStringValue = new JSONStringValue("category");
		JSONStringValue cStringValueV = new JSONStringValue("Fnd");
		template.Add(cStringValue, cStringValueV);
		
		JSONStringValue requestIDStringValue = new JSONStringValue("req_id");
		JSONStringValue requestIDStringValueV = new JSONStringValue("super_raid_join");
		template.Add(requestIDStringValue, requestIDStringValueV);
		
		JSONStringValue CONSTANT_2_KEY = new JSONStringValue("char_id");
		JSONStringValue CONSTANT_2_VALUE = new JSONStringValue( GameDataObject.GetInstance().m_sLastPlayID );
		template.Add( CONSTANT_2_KEY, CONSTANT_2_VALUE );

		JSONStringValue CONSTANT_1_KEY = new JSONStringValue("super_raid_seq");
		// g_FriendRaidFishSeq is read at call time. It must already hold the chosen raid; a value
		// left from an earlier selection sends that earlier raid's sequence.
		JSONStringValue CONSTANT_1_VALUE = new JSONStringValue( SharedObject2.GetInstance().g_FriendRaidFishSeq );
		template.Add( CONSTANT_1_KEY, CONSTANT_1_VALUE );

		JSONObjectCollection collection = new  JSONObjectCollection(template);
		string packet = collection.ToString();
		NetworkManager.GetInstance().SendPacket(packet);
		
		PacketData tempPack;
		tempPack.m_PackData = packet;
		tempPack.m_ReqID = "super_raid_join";
		tempPack.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(tempPack);
	} //public void SendSuperRaidJoin()

	/// <summary>
	/// Sends secede for the current char_id. Like the other methods it only sends and records the
	/// packet, and it clears no local data itself.
	/// </summary>
	public void SendSecedeGame()
	{
		Dictionary<JSONStringValue, JSONValue> template = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue cStringValue = new JSONStringValue("category");
		JSONStringValue cStringValueV = new JSONStringValue("Fnd");
		template.Add(cStringValue, cStringValueV);
		
		JSONStringValue requestIDStringValue = new JSONStringValue("req_id");
		JSONStringValue requestIDStringValueV = new JSONStringValue("secede");
		template.Add(requestIDStringValue, requestIDStringValueV);
		
		JSONStringValue CONSTANT_1_KEY = new JSONStringValue("char_id");
		JSONStringValue CONSTANT_1_VALUE = new JSONStringValue( GameDataObject.GetInstance().m_sLastPlayID );
		template.Add( CONSTANT_1_KEY, CONSTANT_1_VALUE );
		
		JSONObjectCollection collection = new  JSONObjectCollection(template);
		string packet = collection.ToString();
		// Sent through the same NetworkManager.SendPacket path as every other request, and
		// recorded under req_id "secede" below.
		NetworkManager.GetInstance().SendPacket(packet);
		
		PacketData tempPack;
		tempPack.m_PackData = packet;
		tempPack.m_ReqID = "secede";
		tempPack.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(tempPack);
	} //public void SendSecedeGame()
}
