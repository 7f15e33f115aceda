/*
 * Builds one JSON request per call and sends it to the game server. Each method fills a fresh
 * dictionary with the shared "category" value "Fnd" and its own "req_id". Most also add the
 * current character id from GameDataObject.m_sLastPlayID, plus any fields that request needs. The
 * dictionary is serialized with JSONObjectCollection and passed to NetworkManager.SendPacket. The
 * same string is then recorded as a PacketData in SharedObject2's m_SendPacketList, under the same
 * req_id. The methods keep no state of their own and read the singletons only at call time.
 */
using System.Collections.Generic;
using JSONSharp;
using JSONSharp.Collections;
using JSONSharp.Values;
using UnityEngine;


public partial class PacketSender : MonoBehaviour {

	/// <summary>
	/// Sends the super raid record list.
	/// </summary>
	/// <param name='superRaidSeqNum'>
	/// Super raid record number.
	/// </param>
	public void SendSuperRaidRecordList (string superRaidSeqNum) {
		// Holds every field of this request; building a new dictionary on each call keeps fields
		// from one request out of the next.
		Dictionary<JSONStringValue, JSONValue> fishSpawnInfo = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue jsv_Category = new JSONStringValue("Fnd");
		
		// Every request in this class carries category "Fnd", so only req_id and the extra fields
		// differ between them.
		fishSpawnInfo.Add (category, jsv_Category);        
		
		JSONStringValue req_id = new JSONStringValue("req_id");
		JSONStringValue super_raid_info = new JSONStringValue("super_raid_info");
		
		fishSpawnInfo.Add (req_id, super_raid_info);
		
		JSONStringValue full_id = new JSONStringValue("char_id");
		// The character id is read from GameDataObject at call time, so m_sLastPlayID must already
		// hold the intended character; whatever string it holds then is sent as is.
		JSONStringValue char_id = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		
		fishSpawnInfo.Add (full_id, char_id);
		
		JSONStringValue sub = new JSONStringValue("super_raid_seq");
		// superRaidSeqNum goes out unchanged as a string under super_raid_seq, with no parsing or
		// range check.
		JSONStringValue sub_id = new JSONStringValue(superRaidSeqNum);
		
		fishSpawnInfo.Add (sub, sub_id);
		
		JSONObjectCollection c_FishInfo = new JSONObjectCollection(fishSpawnInfo); 
		// This one serialized string is used twice below, as the payload handed to NetworkManager
		// and as the stored record, so the two always hold identical text.
		string str_Packet = c_FishInfo.ToString();	
		
		// The send happens before the record is appended, so an entry in m_SendPacketList only
		// ever describes a packet already given to NetworkManager.
		NetworkManager.GetInstance().SendPacket(str_Packet);
		// pd is filled field by field without new, which compiles only because PacketData is a
		// struct whose fields are all assigned here; a field added to PacketData would have to be
		// assigned in every method of this class.
		PacketData pd;
		pd.m_PackData = str_Packet;
		// m_ReqID repeats the req_id value written into the packet above; change the two strings
		// together so the record matches what was sent.
		pd.m_ReqID = "super_raid_info";
		pd.m_IsPackSend = true;
		// Every method here appends to this same list on SharedObject2, in the order the methods
		// are called.
		SharedObject2.GetInstance().m_SendPacketList.Add(pd);
	}
	
	/// <summary>
	/// Sends the raid reward list.
	/// </summary>
	public void SendRaidRewardList(string fishID) {
		// Same shape as SendSuperRaidRecordList, with a different req_id and fish_id in place of
		// super_raid_seq.
		Dictionary<JSONStringValue, JSONValue> fishSpawnInfo = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue jsv_Category = new JSONStringValue("Fnd");
		
		fishSpawnInfo.Add (category, jsv_Category);        
		
		JSONStringValue req_id = new JSONStringValue("req_id");
		// The local is named super_raid_reward, but the value sent is raid_reward_list, which
		// m_ReqID also records below.
		JSONStringValue super_raid_reward = new JSONStringValue("raid_reward_list");
		
		fishSpawnInfo.Add (req_id, super_raid_reward);
		
		JSONStringValue full_id = new JSONStringValue("char_id");
		JSONStringValue char_id = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		
		fishSpawnInfo.Add (full_id, char_id);
		
		JSONStringValue sub = new JSONStringValue("fish_id");
		// fishID is sent unchanged under fish_id next to char_id; SendRaidBaitInfo also sends
		// fish_id, but without any character id.
		JSONStringValue sub_id = new JSONStringValue(fishID);
		
		fishSpawnInfo.Add (sub, sub_id);
		
		JSONObjectCollection c_FishInfo = new JSONObjectCollection(fishSpawnInfo); 
		string str_Packet = c_FishInfo.ToString();	
		
		NetworkManager.GetInstance().SendPacket(str_Packet);
		PacketData pd;
		pd.m_PackData = str_Packet;
		pd.m_ReqID = "raid_reward_list";
		pd.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(pd);
	}
	
	/// <summary>
	/// Sends only the three common fields (category, req_id current_tutorial and char_id) and no
	/// request-specific data.
	/// </summary>
	public void SendCurrentTutorial(){
		Dictionary<JSONStringValue, JSONValue> fishSpawnInfo = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue jsv_Category = new JSONStringValue("Fnd");
		
		fishSpawnInfo.Add (category, jsv_Category);        
		
		JSONStringValue req_id = new JSONStringValue("req_id");
		// The local named super_raid_reward holds current_tutorial here; only its value matters.
		JSONStringValue super_raid_reward = new JSONStringValue("current_tutorial");
		
		fishSpawnInfo.Add (req_id, super_raid_reward);
		
		JSONStringValue full_id = new JSONStringValue("char_id");
		JSONStringValue char_id = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		
		fishSpawnInfo.Add (full_id, char_id);
		
        JSONObjectCollection c_FishInfo = new JSONObjectCollection(fishSpawnInfo); 
		string str_Packet = c_FishInfo.ToString();	
		
		NetworkManager.GetInstance().SendPacket(str_Packet);
		PacketData pd;
		pd.m_PackData = str_Packet;
		pd.m_ReqID = "current_tutorial";
		pd.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(pd);
	}

	/// <summary>
	/// The recipient is accountID under target_id, and the sender is the current character under
	/// char_id; both are plain strings passed through unchanged.
	/// </summary>
	public void SendGiftToFriend(string accountID) {
		Dictionary<JSONStringValue, JSONValue> fishSpawnInfo = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue jsv_Category = new JSONStringValue("Fnd");
		
		fishSpawnInfo.Add (category, jsv_Category);        
		
		JSONStringValue req_id = new JSONStringValue("req_id");
		JSONStringValue send_gift_to_friend = new JSONStringValue("send_gift_to_friend");
		
		fishSpawnInfo.Add (req_id, send_gift_to_friend);
		
		JSONStringValue full_id = new JSONStringValue("char_id");
		JSONStringValue char_id = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		
		fishSpawnInfo.Add (full_id, char_id);
		
		JSONStringValue sub = new JSONStringValue("target_id");
		JSONStringValue sub_id = new JSONStringValue(accountID);
		
		fishSpawnInfo.Add (sub, sub_id);
		
        JSONObjectCollection c_FishInfo = new JSONObjectCollection(fishSpawnInfo); 
		string str_Packet = c_FishInfo.ToString();	
		
		NetworkManager.GetInstance().SendPacket(str_Packet);
		PacketData pd;
		pd.m_PackData = str_Packet;
		pd.m_ReqID = "send_gift_to_friend";
		pd.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(pd);
	}
	
	/// <summary>
	/// Uses req_id push_config_save, the same as SendPushSetting, so records from the two methods
	/// share an m_ReqID and differ only in m_PackData.
	/// </summary>
	public void SendAutoNibble(bool nibbleFlage) {
		Dictionary<JSONStringValue, JSONValue> fishSpawnInfo = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue jsv_Category = new JSONStringValue("Fnd");
		
		fishSpawnInfo.Add (category, jsv_Category);        
		
		JSONStringValue req_id = new JSONStringValue("req_id");
		JSONStringValue push_config_save = new JSONStringValue("push_config_save");
		
		fishSpawnInfo.Add (req_id, push_config_save);
		
		JSONStringValue full_id = new JSONStringValue("char_id");
		JSONStringValue char_id = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		
		fishSpawnInfo.Add (full_id, char_id);
		
		JSONStringValue sub;
		JSONStringValue sub_id;
		// Both branches use the same nibble key and differ only in the value. For example,
		// SendAutoNibble(true) sends nibble "Y" and SendAutoNibble(false) sends "N". No other push
		// flag is included.
		if(nibbleFlage) {
			sub = new JSONStringValue("nibble");
			sub_id = new JSONStringValue("Y");
		} else {
			sub = new JSONStringValue("nibble");
			sub_id = new JSONStringValue("N");
		}
		
			fishSpawnInfo.Add (sub, sub_id);
		
        JSONObjectCollection c_FishInfo = new JSONObjectCollection(fishSpawnInfo); 
		string str_Packet = c_FishInfo.ToString();	
		
		NetworkManager.GetInstance().SendPacket(str_Packet);
		PacketData pd;
		pd.m_PackData = str_Packet;
		pd.m_ReqID = "push_config_save";
		pd.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(pd);
	}
	
	/// <summary>
	/// Sends giveup_nibble for the current character with no further fields; the local named
	/// game_pause holds that giveup_nibble value.
	/// </summary>
	public void SendNibbleGiveUp() {
		Dictionary<JSONStringValue, JSONValue> fishSpawnInfo = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue jsv_Category = new JSONStringValue("Fnd");
		
		fishSpawnInfo.Add (category, jsv_Category);        
		
		JSONStringValue req_id = new JSONStringValue("req_id");
		JSONStringValue game_pause = new JSONStringValue("giveup_nibble");
		
		fishSpawnInfo.Add (req_id, game_pause);
		
		JSONStringValue full_id = new JSONStringValue("char_id");
		JSONStringValue char_id = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		
		fishSpawnInfo.Add (full_id, char_id);
		
        JSONObjectCollection c_FishInfo = new JSONObjectCollection(fishSpawnInfo); 
		string str_Packet = c_FishInfo.ToString();	
		
		NetworkManager.GetInstance().SendPacket(str_Packet);
		PacketData pd;
		pd.m_PackData = str_Packet;
		pd.m_ReqID = "giveup_nibble";
		pd.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(pd);
	}
	
	/// <summary>
	/// Carries req_id push_config_info and char_id only, unlike the push_config_save requests from
	/// SendAutoNibble and SendPushSetting, which also carry flag values.
	/// </summary>
	public void SendPushConfigInfo() {
		Dictionary<JSONStringValue, JSONValue> fishSpawnInfo = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue jsv_Category = new JSONStringValue("Fnd");
		
		fishSpawnInfo.Add (category, jsv_Category);        
		
		JSONStringValue req_id = new JSONStringValue("req_id");
		JSONStringValue push_config_info = new JSONStringValue("push_config_info");
		
		fishSpawnInfo.Add (req_id, push_config_info);
		
		JSONStringValue full_id = new JSONStringValue("char_id");
		JSONStringValue char_id = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		
		fishSpawnInfo.Add (full_id, char_id);
		
        JSONObjectCollection c_FishInfo = new JSONObjectCollection(fishSpawnInfo); 
		string str_Packet = c_FishInfo.ToString();	
		
		NetworkManager.GetInstance().SendPacket(str_Packet);
		PacketData pd;
		pd.m_PackData = str_Packet;
		pd.m_ReqID = "push_config_info";
		pd.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(pd);
	}
	
	/// <summary>
	/// One of three requests here without char_id, along with SendServerProperty and
	/// SendRaidBaitInfo. It never reads GameDataObject, so it does not depend on m_sLastPlayID
	/// being set.
	/// </summary>
	public void SendHottimeInfo() {
		Dictionary<JSONStringValue, JSONValue> fishSpawnInfo = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue jsv_Category = new JSONStringValue("Fnd");
		
		fishSpawnInfo.Add (category, jsv_Category);        
		
		JSONStringValue req_id = new JSONStringValue("req_id");
		// The local named push_config_info actually holds curr_hottime, which is what is sent and
		// recorded.
		JSONStringValue push_config_info = new JSONStringValue("curr_hottime");
		
		fishSpawnInfo.Add (req_id, push_config_info);
		
		
        JSONObjectCollection c_FishInfo = new JSONObjectCollection(fishSpawnInfo); 
		string str_Packet = c_FishInfo.ToString();	
		
		NetworkManager.GetInstance().SendPacket(str_Packet);
		PacketData pd;
		pd.m_PackData = str_Packet;
		pd.m_ReqID = "curr_hottime";
		pd.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(pd);
		
	}
	
	/// <summary>
	/// Sends the full push configuration under push_config_save. Four flags are copied from
	/// SharedObject2 at call time, and two keys are fixed below.
	/// </summary>
	public void SendPushSetting() {
		Dictionary<JSONStringValue, JSONValue> fishSpawnInfo = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue jsv_Category = new JSONStringValue("Fnd");
		
		fishSpawnInfo.Add (category, jsv_Category);        
		
		JSONStringValue req_id = new JSONStringValue("req_id");
		JSONStringValue push_config_save = new JSONStringValue("push_config_save");
		
		
		fishSpawnInfo.Add (req_id, push_config_save);
		
		JSONStringValue full_id = new JSONStringValue("char_id");
		JSONStringValue char_id = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		
		fishSpawnInfo.Add (full_id, char_id);
		
		JSONStringValue sub = new JSONStringValue("super_raid");
		// Each flag value is taken straight from the corresponding SharedObject2 field as a
		// string, with no conversion or check, so those fields must hold the exact text to send
		// before this is called.
		JSONStringValue sub_id = new JSONStringValue(SharedObject2.GetInstance().g_PushSuperRaid);
		JSONStringValue sub2;
		JSONStringValue sub3 = new JSONStringValue("nibble");
		JSONStringValue sub3_id = new JSONStringValue(SharedObject2.GetInstance().g_PushNibble);
		// sub2 is declared earlier but only assigned here. The sub numbers do not follow the order
		// in which the pairs are added below.
		sub2 = new JSONStringValue("notice");
		JSONStringValue sub2_id = new JSONStringValue(SharedObject2.GetInstance().g_PushNotice);
		JSONStringValue sub4 = new JSONStringValue("kakao_message");
		JSONStringValue sub4_id = new JSONStringValue(SharedObject2.GetInstance().g_KakaoMessageBlock);
		
		// Four distinct keys are added, then two more below, for six request fields on top of
		// category, req_id and char_id.
		fishSpawnInfo.Add (sub, sub_id);
		fishSpawnInfo.Add (sub3, sub3_id);
		fishSpawnInfo.Add (sub2, sub2_id);
		fishSpawnInfo.Add (sub4, sub4_id);
		
		// mail and friend_req are always sent as "N", whatever state SharedObject2 holds.
		JSONStringValue sub5 = new JSONStringValue("mail");
		JSONStringValue sub5_id = new JSONStringValue("N");
		
		fishSpawnInfo.Add (sub5, sub5_id);

		JSONStringValue sub6 = new JSONStringValue("friend_req");
		JSONStringValue sub6_id = new JSONStringValue("N");
		
		fishSpawnInfo.Add (sub6, sub6_id);
		
        JSONObjectCollection c_FishInfo = new JSONObjectCollection(fishSpawnInfo); 
		string str_Packet = c_FishInfo.ToString();	
		
		NetworkManager.GetInstance().SendPacket(str_Packet);
		PacketData pd;
		pd.m_PackData = str_Packet;
		pd.m_ReqID = "push_config_save";
		pd.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(pd);
	}
	
	/// <summary>
	/// Carries no char_id, so it can be sent whatever m_sLastPlayID holds; the only request field
	/// is the platform.
	/// </summary>
	public void SendServerProperty () {
		Dictionary<JSONStringValue, JSONValue> fishSpawnInfo = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue jsv_Category = new JSONStringValue("Fnd");
		
		fishSpawnInfo.Add (category, jsv_Category);        
		
		JSONStringValue req_id = new JSONStringValue("req_id");
		JSONStringValue server_property = new JSONStringValue("server_property");
		
		fishSpawnInfo.Add (req_id, server_property);
		
		JSONStringValue jsv_key_os = new JSONStringValue("os");
		JSONStringValue jsv_value_os;
		
		// Only IPhonePlayer and OSXEditor report "ios"; every other platform reports "android".
		// For example, Play in the editor on a Mac sends os "ios", while the same scene in the
		// editor on Windows sends "android".
		if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor) {
			jsv_value_os = new JSONStringValue("ios");
		} else {
			jsv_value_os = new JSONStringValue("android");
		}
		
		fishSpawnInfo.Add (jsv_key_os, jsv_value_os);
		// Logs the chosen value object on each call, before serialization.
		Debug.Log("jsv_value_os:" + jsv_value_os);

		JSONObjectCollection c_FishInfo = new JSONObjectCollection(fishSpawnInfo); 
		string str_Packet = c_FishInfo.ToString();	
		
		NetworkManager.GetInstance().SendPacket(str_Packet);
		PacketData pd;
		pd.m_PackData = str_Packet;
		pd.m_ReqID = "server_property";
		pd.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(pd);
	}

	/// <summary>
	/// Sends only category, req_id and char_id, with no request-specific fields.
	/// </summary>
	public void SendKakaoInviteCntAndRewardItem () {
		Dictionary<JSONStringValue, JSONValue> fishSpawnInfo = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue jsv_Category = new JSONStringValue("Fnd");
		
		fishSpawnInfo.Add (category, jsv_Category);        
		
		JSONStringValue req_id = new JSONStringValue("req_id");
		JSONStringValue invite_kakao_status = new JSONStringValue("invite_kakao_status");
		
		fishSpawnInfo.Add (req_id, invite_kakao_status);
		
		JSONStringValue full_id = new JSONStringValue("char_id");
		JSONStringValue char_id = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		
		fishSpawnInfo.Add (full_id, char_id);
		
		JSONObjectCollection c_FishInfo = new JSONObjectCollection(fishSpawnInfo); 
		string str_Packet = c_FishInfo.ToString();	
		
		NetworkManager.GetInstance().SendPacket(str_Packet);
		PacketData pd;
		pd.m_PackData = str_Packet;
		pd.m_ReqID = "invite_kakao_status";
		pd.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(pd);
	}

	/// <summary>
	/// Sends no character id, so it does not depend on m_sLastPlayID.
	/// </summary>
	public void SendRaidBaitInfo (string fishID) {
		Dictionary<JSONStringValue, JSONValue> fishSpawnInfo = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue jsv_Category = new JSONStringValue("Fnd");
		
		fishSpawnInfo.Add (category, jsv_Category);        
		
		JSONStringValue req_id = new JSONStringValue("req_id");
		JSONStringValue invite_kakao_status = new JSONStringValue("super_raid_bait_list");
		
		fishSpawnInfo.Add (req_id, invite_kakao_status);
		
		// Despite their names, full_id and char_id here hold the fish_id key and the fishID value.
		JSONStringValue full_id = new JSONStringValue("fish_id");
		JSONStringValue char_id = new JSONStringValue(fishID);
		
		fishSpawnInfo.Add (full_id, char_id);
		
		JSONObjectCollection c_FishInfo = new JSONObjectCollection(fishSpawnInfo); 
		string str_Packet = c_FishInfo.ToString();	
		
		NetworkManager.GetInstance().SendPacket(str_Packet);
		PacketData pd;
		pd.m_PackData = str_Packet;
		pd.m_ReqID = "super_raid_bait_list";
		pd.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(pd);
	}
	
	/// <summary>
	/// Like the other senders, this one adds one request field to the common three.
	/// </summary>
	public void SendTutorialItemCreate(string tutorialIndex) {
		Dictionary<JSONStringValue, JSONValue> fishSpawnInfo = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue jsv_Category = new JSONStringValue("Fnd");
		
		fishSpawnInfo.Add (category, jsv_Category);        
		
		JSONStringValue req_id = new JSONStringValue("req_id");
		JSONStringValue invite_kakao_status = new JSONStringValue("tutorial_item_create");
		
		fishSpawnInfo.Add (req_id, invite_kakao_status);
		
		JSONStringValue full_id = new JSONStringValue("char_id");
		JSONStringValue char_id = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		
		fishSpawnInfo.Add (full_id, char_id);
		
		JSONStringValue sub = new JSONStringValue("tutorial_id");
		// tutorialIndex is sent as a string under tutorial_id with no parsing, so whatever format
		// the caller passes goes out unchanged.
		JSONStringValue sub_id = new JSONStringValue(tutorialIndex);
		
		fishSpawnInfo.Add (sub, sub_id);

		JSONObjectCollection c_FishInfo = new JSONObjectCollection(fishSpawnInfo); 
		string str_Packet = c_FishInfo.ToString();	
		
		NetworkManager.GetInstance().SendPacket(str_Packet);
		PacketData pd;
		pd.m_PackData = str_Packet;
		pd.m_ReqID = "tutorial_item_create";
		pd.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(pd);
	}
	
	/// <summary>
	/// Asks with the common fields only and no filter; SendPackageItemList asks about one package
	/// by prod_id.
	/// </summary>
	public void SendPackageList() {
		
		Dictionary<JSONStringValue, JSONValue> fishSpawnInfo = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue jsv_Category = new JSONStringValue("Fnd");
		
		fishSpawnInfo.Add (category, jsv_Category);        
		
		JSONStringValue req_id = new JSONStringValue("req_id");
		JSONStringValue invite_kakao_status = new JSONStringValue("prod_package_list");
		
		fishSpawnInfo.Add (req_id, invite_kakao_status);
		
		JSONStringValue full_id = new JSONStringValue("char_id");
		JSONStringValue char_id = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		
		fishSpawnInfo.Add (full_id, char_id);
		
		JSONObjectCollection c_FishInfo = new JSONObjectCollection(fishSpawnInfo); 
		string str_Packet = c_FishInfo.ToString();	
		
		NetworkManager.GetInstance().SendPacket(str_Packet);
		PacketData pd;
		pd.m_PackData = str_Packet;
		pd.m_ReqID = "prod_package_list";
		pd.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(pd);
	}
	
	public void SendPackageItemList(string packageProdID) {
		
		Dictionary<JSONStringValue, JSONValue> fishSpawnInfo = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue jsv_Category = new JSONStringValue("Fnd");
		
		fishSpawnInfo.Add (category, jsv_Category);        
		
		JSONStringValue req_id = new JSONStringValue("req_id");
		JSONStringValue invite_kakao_status = new JSONStringValue("prod_package_item_list");
		
		fishSpawnInfo.Add (req_id, invite_kakao_status);
		
		JSONStringValue full_id = new JSONStringValue("char_id");
		JSONStringValue char_id = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		
		fishSpawnInfo.Add (full_id, char_id);

		JSONStringValue sub = new JSONStringValue("prod_id");
		// packageProdID goes out unchanged under prod_id, next to char_id.
		JSONStringValue sub_id = new JSONStringValue(packageProdID);
		
		fishSpawnInfo.Add (sub, sub_id);
		
		JSONObjectCollection c_FishInfo = new JSONObjectCollection(fishSpawnInfo); 
		string str_Packet = c_FishInfo.ToString();	
		
		NetworkManager.GetInstance().SendPacket(str_Packet);
		PacketData pd;
		pd.m_PackData = str_Packet;
		pd.m_ReqID = "prod_package_item_list";
		pd.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(pd);
	}
	
	/// <summary>
	/// The packet carries nothing but category, req_id and char_id.
	/// </summary>
	public void SendInviteKakaoBeforeSend() {
		
		Dictionary<JSONStringValue, JSONValue> fishSpawnInfo = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue jsv_Category = new JSONStringValue("Fnd");
		
		fishSpawnInfo.Add (category, jsv_Category);        
		
		JSONStringValue req_id = new JSONStringValue("req_id");
		JSONStringValue invite_kakao_status = new JSONStringValue("invite_kakao_before_send");
		
		fishSpawnInfo.Add (req_id, invite_kakao_status);
		
		JSONStringValue full_id = new JSONStringValue("char_id");
		JSONStringValue char_id = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		
		fishSpawnInfo.Add (full_id, char_id);
		
		JSONObjectCollection c_FishInfo = new JSONObjectCollection(fishSpawnInfo); 
		string str_Packet = c_FishInfo.ToString();	
		
		NetworkManager.GetInstance().SendPacket(str_Packet);
		PacketData pd;
		pd.m_PackData = str_Packet;
		pd.m_ReqID = "invite_kakao_before_send";
		pd.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(pd);
	}
	
	/// <summary>
	/// Puts several request names into one packet, but the record below stores only "combined".
	/// </summary>
	public void SendIngameCombined () {
		Dictionary<JSONStringValue, JSONValue> fishSpawnInfo = new Dictionary<JSONStringValue, JSONValue>();
		
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue jsv_Category = new JSONStringValue("Fnd");
		
		fishSpawnInfo.Add (category, jsv_Category);        
		
		JSONStringValue req_id = new JSONStringValue("req_id");
		JSONStringValue combined = new JSONStringValue("combined");
		
		fishSpawnInfo.Add (req_id, combined);

		JSONStringValue sub = new JSONStringValue("commands");
		// The four names basic_info, equip_info, supply_info and stat_info are joined by "|" with
		// no spaces in a single literal. Adding or removing a name means editing this string.
		JSONStringValue sub_id = new JSONStringValue("basic_info|equip_info|supply_info|stat_info");
		
		fishSpawnInfo.Add (sub, sub_id);

		
		// In this method char_id is added after commands, unlike the others, where it follows
		// req_id directly.
		JSONStringValue full_id = new JSONStringValue("char_id");
		JSONStringValue char_id = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		
		fishSpawnInfo.Add (full_id, char_id);
		
		JSONObjectCollection c_FishInfo = new JSONObjectCollection(fishSpawnInfo); 
		string str_Packet = c_FishInfo.ToString();	
		
		NetworkManager.GetInstance().SendPacket(str_Packet);
		PacketData pd;
		pd.m_PackData = str_Packet;
		// m_ReqID is "combined", not the individual command names, so the list entry shows which
		// commands were requested only through m_PackData.
		pd.m_ReqID = "combined";
		pd.m_IsPackSend = true;
		
		SharedObject2.GetInstance().m_SendPacketList.Add(pd);
	}

}
