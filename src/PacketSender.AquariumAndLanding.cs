/*
 * Builds and sends the client's aquarium, aquarium event, fishing result, retry and super raid
 * deal requests to the server. Every method follows the same steps: it fills a dictionary of JSON
 * string pairs with a fixed "category" of "Fnd", a "req_id" naming the request and the current
 * "char_id", then adds its own fields. It serializes the dictionary once, hands the text to
 * NetworkManager.SendPacket, and then appends a PacketData record with the same text and request
 * id to SharedObject2's m_SendPacketList. The landing methods also update the shared fishing state
 * before building their packet.
 */
using System.Collections.Generic;
using UnityEngine;
using JSONSharp;
using JSONSharp.Values;
using JSONSharp.Collections;

public partial class PacketSender : MonoBehaviour {

	/// <summary>
	/// Requests another player's aquarium. The friend is not a parameter: it comes from
	/// SharedObject2.g_VisiteFriendCharID, so that field must already hold the visited friend's id
	/// when this is called.
	/// </summary>
	public void SendFriendAquariumInfo(string seq){// 친구 타인 어항정보 
		// The sequence is stored before anything is sent, so the shared m_FriendAquaSeqNum always
		// holds the sequence of the most recent friend aquarium request, even while its reply is
		// still pending.
		SharedObject2.GetInstance ().m_FriendAquaSeqNum = seq;

		// Keys and values are all JSONStringValue, so every field in these packets goes out as a
		// JSON string, numbers included.
		Dictionary<JSONStringValue,JSONValue> PackDic = new Dictionary<JSONStringValue, JSONValue>();
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue prestigefishing = new JSONStringValue("Fnd");
		// Every request in this class uses the same "Fnd" category; only req_id and the extra
		// fields tell them apart.
		PackDic.Add(category, prestigefishing);//category
		JSONStringValue rqstId = new JSONStringValue("req_id");
		JSONStringValue rqstBureauInfo = new JSONStringValue("friend_aquarium_info");
		PackDic.Add (rqstId, rqstBureauInfo);
		JSONStringValue charId = new JSONStringValue ("char_id");
		// The character id is read from GameDataObject at call time, not cached, so a request
		// carries whichever character was last played when it was built.
		JSONStringValue charIdNum = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		PackDic.Add(charId, charIdNum);
		JSONStringValue targetId  = new JSONStringValue("target_id");
		JSONStringValue targetIdvalue = new JSONStringValue(SharedObject2.GetInstance().g_VisiteFriendCharID);
		PackDic.Add(targetId, targetIdvalue);
		JSONStringValue aqSeq  = new JSONStringValue("aquarium_seq");
		JSONStringValue aqSeqValue = new JSONStringValue(seq);
		PackDic.Add(aqSeq, aqSeqValue);

		// The dictionary is serialized exactly once, and the same string is both sent and recorded
		// below, so the recorded packet always matches what went over the network.
		JSONObjectCollection JSONPackDic = new JSONObjectCollection(PackDic);
		string dic = JSONPackDic.ToString ();

		// The packet is sent first and the record is appended afterwards.
		NetworkManager.GetInstance ().SendPacket (dic); 
		// tmpPack is never constructed with new, which C# only allows for a struct. Every field of
		// PacketData must therefore be assigned before Add can use it; a field added to PacketData
		// has to be set here and in every method below.
		PacketData tmpPack;
		tmpPack.m_PackData = dic;
		// This literal repeats the req_id put in the packet above. The two are separate strings,
		// so renaming a request means changing both.
		tmpPack.m_ReqID = "friend_aquarium_info";
		tmpPack.m_IsPackSend = true;
		SharedObject2.GetInstance ().m_SendPacketList.Add (tmpPack);
	}
	/// <summary>
	/// Sells the aquarium whose sequence is given. For seq "7" the packet carries req_id
	/// "aquarium_sell" and aquarium_seq "7", as a string.
	/// </summary>
	public void SellAqua(string seq){
		Dictionary<JSONStringValue,JSONValue> PackDic = new Dictionary<JSONStringValue, JSONValue>();
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue prestigefishing = new JSONStringValue("Fnd");
		PackDic.Add(category, prestigefishing);//category
		JSONStringValue rqstId = new JSONStringValue("req_id");
		JSONStringValue rqstBureauInfo = new JSONStringValue("aquarium_sell");
		PackDic.Add (rqstId, rqstBureauInfo);
		JSONStringValue charId = new JSONStringValue ("char_id");
		JSONStringValue charIdNum = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		PackDic.Add(charId, charIdNum);
		JSONStringValue aqSeq  = new JSONStringValue("aquarium_seq");
		JSONStringValue aqSeqValue = new JSONStringValue(seq);
		PackDic.Add(aqSeq, aqSeqValue);

		JSONObjectCollection JSONPackDic = new JSONObjectCollection(PackDic);
		string dic = JSONPackDic.ToString ();
		NetworkManager.GetInstance ().SendPacket (dic);
		PacketData tmpPack;
		tmpPack.m_PackData = dic;
		tmpPack.m_ReqID = "aquarium_sell";
		tmpPack.m_IsPackSend = true;
		SharedObject2.GetInstance ().m_SendPacketList.Add (tmpPack);
	}
	/// <summary>
	/// Marks the aquarium with the given sequence as the base one ("aquarium_set_base"). Apart from
	/// the req_id, its fields match SellAqua's.
	/// </summary>
	public void SendBaseAqua(string seq){
		Dictionary<JSONStringValue,JSONValue> PackDic = new Dictionary<JSONStringValue, JSONValue>();
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue prestigefishing = new JSONStringValue("Fnd");
		PackDic.Add(category, prestigefishing);//category
		JSONStringValue rqstId = new JSONStringValue("req_id");
		JSONStringValue rqstBureauInfo = new JSONStringValue("aquarium_set_base");
		PackDic.Add (rqstId, rqstBureauInfo);
		JSONStringValue charId = new JSONStringValue ("char_id");
		JSONStringValue charIdNum = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		PackDic.Add(charId, charIdNum);
		JSONStringValue aqSeq  = new JSONStringValue("aquarium_seq");
		JSONStringValue aqSeqValue = new JSONStringValue(seq);
		PackDic.Add(aqSeq, aqSeqValue);

		JSONObjectCollection JSONPackDic = new JSONObjectCollection(PackDic);
		string dic = JSONPackDic.ToString ();
		NetworkManager.GetInstance ().SendPacket (dic);
		PacketData tmpPack;
		tmpPack.m_PackData = dic;
		tmpPack.m_ReqID = "aquarium_set_base";
		tmpPack.m_IsPackSend = true;
		SharedObject2.GetInstance ().m_SendPacketList.Add (tmpPack);
	}
	/// <summary>
	/// Asks for aquarium event information. It sends only the three common fields and adds no
	/// parameters.
	/// </summary>
	public void SendEventAquaInfo(){
		Dictionary<JSONStringValue,JSONValue> PackDic = new Dictionary<JSONStringValue, JSONValue>();
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue prestigefishing = new JSONStringValue("Fnd");
		PackDic.Add(category, prestigefishing);//category
		JSONStringValue rqstId = new JSONStringValue("req_id");
		JSONStringValue rqstBureauInfo = new JSONStringValue("event_aqua_info");
		PackDic.Add (rqstId, rqstBureauInfo);
		JSONStringValue charId = new JSONStringValue ("char_id");
		JSONStringValue charIdNum = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		PackDic.Add(charId, charIdNum);

		JSONObjectCollection JSONPackDic = new JSONObjectCollection(PackDic);
		string dic = JSONPackDic.ToString ();

		NetworkManager.GetInstance ().SendPacket (dic);

		PacketData tmpPack;
		tmpPack.m_PackData = dic;
		tmpPack.m_ReqID = "event_aqua_info";
		tmpPack.m_IsPackSend = true;
		SharedObject2.GetInstance ().m_SendPacketList.Add (tmpPack);
	}

	/// <summary>
	/// Claims an aquarium event point reward. The caller's point string is passed unchanged under
	/// the key "point_limit", not "point".
	/// </summary>
	public void SendMissionReward(string point){
		Dictionary<JSONStringValue,JSONValue> PackDic = new Dictionary<JSONStringValue, JSONValue>();
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue prestigefishing = new JSONStringValue("Fnd");
		PackDic.Add(category, prestigefishing);//category
		JSONStringValue rqstId = new JSONStringValue("req_id");
		JSONStringValue rqstBureauInfo = new JSONStringValue("event_aqua_point_reward_exec");
		PackDic.Add (rqstId, rqstBureauInfo);
		JSONStringValue charId = new JSONStringValue ("char_id");
		JSONStringValue charIdNum = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		PackDic.Add(charId, charIdNum);
		// The key sent is "point_limit"; the server sees the argument only under this name.
		JSONStringValue pointvalue = new JSONStringValue ("point_limit");
		JSONStringValue pointnn = new JSONStringValue(point);
		PackDic.Add (pointvalue, pointnn);

		JSONObjectCollection JSONPackDic = new JSONObjectCollection(PackDic);
		string dic = JSONPackDic.ToString ();

		NetworkManager.GetInstance ().SendPacket (dic); 
		PacketData tmpPack;
		tmpPack.m_PackData = dic;
		tmpPack.m_ReqID = "event_aqua_point_reward_exec";
		tmpPack.m_IsPackSend = true;
		SharedObject2.GetInstance ().m_SendPacketList.Add (tmpPack);
	}
	/// <summary>
	/// Requests the aquarium event fish list. It always asks for one page only.
	/// </summary>
	public void SendEventAquaFishList(){
		Dictionary<JSONStringValue,JSONValue> PackDic = new Dictionary<JSONStringValue, JSONValue>();
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue prestigefishing = new JSONStringValue("Fnd");
		PackDic.Add(category, prestigefishing);//category
		JSONStringValue rqstId = new JSONStringValue("req_id");
		JSONStringValue rqstBureauInfo = new JSONStringValue("event_aqua_fish_list");
		PackDic.Add (rqstId, rqstBureauInfo);
		JSONStringValue charId = new JSONStringValue ("char_id");
		JSONStringValue charIdNum = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		PackDic.Add(charId, charIdNum);
		JSONStringValue page  = new JSONStringValue("page");
		// The page is fixed at "1". Asking for any other page would need a parameter here.
		JSONStringValue pageValue = new JSONStringValue("1");
		PackDic.Add(page, pageValue);

		JSONObjectCollection JSONPackDic = new JSONObjectCollection(PackDic);
		string dic = JSONPackDic.ToString ();

		NetworkManager.GetInstance ().SendPacket (dic); 
		PacketData tmpPack;
		tmpPack.m_PackData = dic;
		tmpPack.m_ReqID = "event_aqua_fish_list";
		tmpPack.m_IsPackSend = true;
		SharedObject2.GetInstance ().m_SendPacketList.Add (tmpPack);
	}
	/// <summary>
	/// Asks for the aquarium event collection goal. It sends the common fields only.
	/// </summary>
	public void SendEventAquaCollectGoal(){
		Dictionary<JSONStringValue,JSONValue> PackDic = new Dictionary<JSONStringValue, JSONValue>();
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue prestigefishing = new JSONStringValue("Fnd");
		PackDic.Add(category, prestigefishing);//category
		JSONStringValue rqstId = new JSONStringValue("req_id");
		JSONStringValue rqstBureauInfo = new JSONStringValue("event_aqua_collect_goal");
		PackDic.Add (rqstId, rqstBureauInfo);
		JSONStringValue charId = new JSONStringValue ("char_id");
		JSONStringValue charIdNum = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		PackDic.Add(charId, charIdNum);

		JSONObjectCollection JSONPackDic = new JSONObjectCollection(PackDic);
		string dic = JSONPackDic.ToString ();

		NetworkManager.GetInstance ().SendPacket (dic); 

		PacketData tmpPack;
		tmpPack.m_PackData = dic;
		tmpPack.m_ReqID = "event_aqua_collect_goal";
		tmpPack.m_IsPackSend = true;
		SharedObject2.GetInstance ().m_SendPacketList.Add (tmpPack);
	}
	/// <summary>
	/// Asks for the list of aquarium event point rewards ("event_aqua_point_reward_list"). This
	/// differs from SendEventAquaShowReward, whose req_id has no "_list" suffix.
	/// </summary>
	public void SendEventAquaPointReward(){
		Dictionary<JSONStringValue,JSONValue> PackDic = new Dictionary<JSONStringValue, JSONValue>();
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue prestigefishing = new JSONStringValue("Fnd");
		PackDic.Add(category, prestigefishing);//category
		JSONStringValue rqstId = new JSONStringValue("req_id");
		JSONStringValue rqstBureauInfo = new JSONStringValue("event_aqua_point_reward_list");
		PackDic.Add (rqstId, rqstBureauInfo);
		JSONStringValue charId = new JSONStringValue ("char_id");
		JSONStringValue charIdNum = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		PackDic.Add(charId, charIdNum);

		JSONObjectCollection JSONPackDic = new JSONObjectCollection(PackDic);
		string dic = JSONPackDic.ToString ();

		NetworkManager.GetInstance ().SendPacket (dic); 
		PacketData tmpPack;
		tmpPack.m_PackData = dic;
		tmpPack.m_ReqID = "event_aqua_point_reward_list";
		tmpPack.m_IsPackSend = true;
		SharedObject2.GetInstance ().m_SendPacketList.Add (tmpPack);
	}
	/// <summary>
	/// Sends the "event_aqua_point_reward" request with the common fields only. SendMissionReward's
	/// "_exec" request is the one that carries a point value.
	/// </summary>
	public void SendEventAquaShowReward(){
		Dictionary<JSONStringValue,JSONValue> PackDic = new Dictionary<JSONStringValue, JSONValue>();
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue prestigefishing = new JSONStringValue("Fnd");
		PackDic.Add(category, prestigefishing);//category
		JSONStringValue rqstId = new JSONStringValue("req_id");
		JSONStringValue rqstBureauInfo = new JSONStringValue("event_aqua_point_reward");
		PackDic.Add (rqstId, rqstBureauInfo);
		JSONStringValue charId = new JSONStringValue ("char_id");
		JSONStringValue charIdNum = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		PackDic.Add(charId, charIdNum);

		JSONObjectCollection JSONPackDic = new JSONObjectCollection(PackDic);
		string dic = JSONPackDic.ToString ();

		NetworkManager.GetInstance ().SendPacket (dic); 
		PacketData tmpPack;
		tmpPack.m_PackData = dic;
		tmpPack.m_ReqID = "event_aqua_point_reward";
		tmpPack.m_IsPackSend = true;
		SharedObject2.GetInstance ().m_SendPacketList.Add (tmpPack);
	}
	/// <summary>
	/// Requests the player's own aquarium list. The id comes from the last played character, so no
	/// target is involved.
	/// </summary>
	public void SendAquariumList(){// 내어항 정보 요청 
		Dictionary<JSONStringValue,JSONValue> PackDic = new Dictionary<JSONStringValue, JSONValue>();
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue prestigefishing = new JSONStringValue("Fnd");
		PackDic.Add(category, prestigefishing);//category
		JSONStringValue rqstId = new JSONStringValue("req_id");
		JSONStringValue rqstBureauInfo = new JSONStringValue("aquarium_list");
		PackDic.Add (rqstId, rqstBureauInfo);
		JSONStringValue charId = new JSONStringValue ("char_id");
		JSONStringValue charIdNum = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		PackDic.Add(charId, charIdNum);

		JSONObjectCollection JSONPackDic = new JSONObjectCollection(PackDic);
		string dic = JSONPackDic.ToString ();

		NetworkManager.GetInstance ().SendPacket (dic); 
		PacketData tmpPack;
		tmpPack.m_PackData = dic;
		tmpPack.m_ReqID = "aquarium_list";
		tmpPack.m_IsPackSend = true;
		SharedObject2.GetInstance ().m_SendPacketList.Add (tmpPack);
	}
	/// <summary>
	/// Requests the fish in one of the player's own aquariums. The aquaNum argument is sent as
	/// "aquarium_seq", the same key the other aquarium requests use.
	/// </summary>
	public void SendAquariumFishList(string aquaNum){// 내어항 정보 요청 
		Dictionary<JSONStringValue,JSONValue> PackDic = new Dictionary<JSONStringValue, JSONValue>();
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue prestigefishing = new JSONStringValue("Fnd");
		PackDic.Add(category, prestigefishing);//category
		JSONStringValue rqstId = new JSONStringValue("req_id");
		JSONStringValue rqstBureauInfo = new JSONStringValue("aquarium_fish_list");
		PackDic.Add (rqstId, rqstBureauInfo);
		JSONStringValue charId = new JSONStringValue ("char_id");
		JSONStringValue charIdNum = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		PackDic.Add(charId, charIdNum);
		JSONStringValue aqSeq  = new JSONStringValue("aquarium_seq");
		JSONStringValue aqSeqValue = new JSONStringValue(aquaNum);
		PackDic.Add(aqSeq, aqSeqValue);

		JSONObjectCollection JSONPackDic = new JSONObjectCollection(PackDic);
		string dic = JSONPackDic.ToString ();

		NetworkManager.GetInstance ().SendPacket (dic); 
		PacketData tmpPack;
		tmpPack.m_PackData = dic;
		tmpPack.m_ReqID = "aquarium_fish_list";
		tmpPack.m_IsPackSend = true;
		SharedObject2.GetInstance ().m_SendPacketList.Add (tmpPack);
	}

	/// <summary>
	/// Builds the same "aquarium_list" request as SendAquariumList, with the same three fields, and
	/// records it under the same request id.
	/// </summary>
	public void SendAquaList(string sendPos){
		Dictionary<JSONStringValue,JSONValue> PackDic = new Dictionary<JSONStringValue, JSONValue>();
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue prestigefishing = new JSONStringValue("Fnd");
		PackDic.Add(category, prestigefishing);//category 
		JSONStringValue rqstId = new JSONStringValue("req_id");
		JSONStringValue rqstBureauInfo = new JSONStringValue("aquarium_list");
		PackDic.Add (rqstId, rqstBureauInfo);
		JSONStringValue charId = new JSONStringValue ("char_id");
		JSONStringValue charIdNum = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		PackDic.Add(charId, charIdNum);

		JSONObjectCollection JSONPackDic = new JSONObjectCollection(PackDic);
		string dic = JSONPackDic.ToString ();

		NetworkManager.GetInstance ().SendPacket (dic); 
		PacketData tmpPack;
		tmpPack.m_PackData = dic;
		tmpPack.m_ReqID = "aquarium_list";
		tmpPack.m_IsPackSend = true;
		SharedObject2.GetInstance ().m_SendPacketList.Add (tmpPack);
	}

	//낚시 결과
	public void SendLanding(string Success){
		// Reports how a fishing fight ended. Before building the packet it switches the scene's
		// fishing state to success or failure.
		Dictionary<JSONStringValue,JSONValue> PackDic = new Dictionary<JSONStringValue, JSONValue>();
		// The comparison is exact and case-sensitive. Only "Y" counts as success, so "y", "N", an
		// empty string or null all take the failure branch.
		if (Success == "Y") {
			// The CheckFishingState component is looked up on the object named "SceneManager" and
			// cached in the shared g_CheckFishingState. If no active object has that name, Find
			// returns null and GetComponent throws, so nothing is sent.
			SharedObject2.GetInstance().g_CheckFishingState = GameObject.Find ("SceneManager").GetComponent<CheckFishingState>();
			SharedObject2.GetInstance().g_CheckFishingState.SetCurrFishingState(FishingStateValue.FISHING_FIGHTING_SUCCESS);
		} else {
			SharedObject2.GetInstance().g_CheckFishingState = GameObject.Find ("SceneManager").GetComponent<CheckFishingState>();
			SharedObject2.GetInstance().g_CheckFishingState.SetCurrFishingState(FishingStateValue.FISHING_FIGHTING_FAIL);
		}
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue prestigefishing = new JSONStringValue("Fnd");
		PackDic.Add(category, prestigefishing);//category

		JSONStringValue rqstId = new JSONStringValue("req_id");
		JSONStringValue rqstBureauInfo = new JSONStringValue("fishing_done");
		PackDic.Add (rqstId, rqstBureauInfo);

		JSONStringValue charId = new JSONStringValue ("char_id");
		JSONStringValue charIdNum = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		PackDic.Add(charId, charIdNum);

		JSONStringValue fishingSeq = new JSONStringValue ("fishing_seq");
		// The fishing sequence comes from the shared curFishSeq, not from an argument, so it must
		// still hold the sequence of the fight being reported.
		JSONStringValue fishingSeqNum = new JSONStringValue(SharedObject2.GetInstance().curFishSeq);
		PackDic.Add (fishingSeq, fishingSeqNum);

		JSONStringValue rst = new JSONStringValue ("success_yn");
		// The caller's Success string is sent verbatim as success_yn, whichever branch above ran.
		// For example, "y" sets the local state to failure yet is still sent as "y".
		JSONStringValue success = new JSONStringValue(Success);
		PackDic.Add (rst, success);

		JSONObjectCollection JSONPackDic = new JSONObjectCollection(PackDic);
		string dic = JSONPackDic.ToString ();
		NetworkManager.GetInstance ().SendPacket (dic);
		PacketData tmpPack;
		tmpPack.m_PackData = dic;
		tmpPack.m_ReqID = "fishing_done";
		tmpPack.m_IsPackSend = true;
		// The success flag is stored in shared state after the send and before the record is
		// appended, so it reflects the latest fishing_done report.
		SharedObject2.GetInstance ().FishingDoneSuccess = Success;
		SharedObject2.GetInstance ().m_SendPacketList.Add (tmpPack);
	}

	//슈퍼레이드 보스 낚시 결과
	public void SendLandingBoss(string Success, string bossFishLife){
		// Boss variant of SendLanding. It makes the same state change and sends the same
		// "fishing_done" req_id and fields, plus the boss's remaining life as "remain_hp". Records
		// from the two methods look the same in m_SendPacketList.
		Dictionary<JSONStringValue,JSONValue> PackDic = new Dictionary<JSONStringValue, JSONValue>();
		if (Success == "Y") {
			SharedObject2.GetInstance().g_CheckFishingState = GameObject.Find ("SceneManager").GetComponent<CheckFishingState>();
			SharedObject2.GetInstance().g_CheckFishingState.SetCurrFishingState(FishingStateValue.FISHING_FIGHTING_SUCCESS);
		} else {
			SharedObject2.GetInstance().g_CheckFishingState = GameObject.Find ("SceneManager").GetComponent<CheckFishingState>();
			SharedObject2.GetInstance().g_CheckFishingState.SetCurrFishingState(FishingStateValue.FISHING_FIGHTING_FAIL);
		}
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue prestigefishing = new JSONStringValue("Fnd");
		PackDic.Add(category, prestigefishing);//category

		JSONStringValue rqstId = new JSONStringValue("req_id");
		JSONStringValue rqstBureauInfo = new JSONStringValue("fishing_done");
		PackDic.Add (rqstId, rqstBureauInfo);

		JSONStringValue charId = new JSONStringValue ("char_id");
		JSONStringValue charIdNum = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		PackDic.Add(charId, charIdNum);

		JSONStringValue fishingSeq = new JSONStringValue ("fishing_seq");
		JSONStringValue fishingSeqNum = new JSONStringValue(SharedObject2.GetInstance().curFishSeq);
		PackDic.Add (fishingSeq, fishingSeqNum);

		JSONStringValue rst = new JSONStringValue ("success_yn");
		JSONStringValue success = new JSONStringValue(Success);
		PackDic.Add (rst, success);

		// bossFishLife is passed through as a string without checks, so whatever the caller
		// formats, for example "0" or "1500", reaches the server unchanged.
		JSONStringValue fish_remain_hp = new JSONStringValue ("remain_hp");
		JSONStringValue fish_remain_hp_value = new JSONStringValue(bossFishLife);
		PackDic.Add (fish_remain_hp, fish_remain_hp_value);

		JSONObjectCollection JSONPackDic = new JSONObjectCollection(PackDic);
		string dic = JSONPackDic.ToString ();
		NetworkManager.GetInstance ().SendPacket (dic);
		PacketData tmpPack;
		tmpPack.m_PackData = dic;
		tmpPack.m_ReqID = "fishing_done";
		tmpPack.m_IsPackSend = true;
		SharedObject2.GetInstance ().FishingDoneSuccess = Success;
		SharedObject2.GetInstance ().m_SendPacketList.Add (tmpPack);
	}

	//다시하기
	public void SendRetry(int seq){
		// Sends a "retry" request for a fishing sequence. Unlike the landing methods, it takes the
		// sequence as an int argument instead of reading curFishSeq.
		Dictionary<JSONStringValue,JSONValue> PackDic = new Dictionary<JSONStringValue, JSONValue>();
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue prestigefishing = new JSONStringValue("Fnd");
		PackDic.Add(category, prestigefishing);//category
		JSONStringValue rqstId = new JSONStringValue("req_id");
		JSONStringValue rqstBureauInfo = new JSONStringValue("retry");
		PackDic.Add (rqstId, rqstBureauInfo);
		JSONStringValue charId = new JSONStringValue ("char_id");
		JSONStringValue charIdNum = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		PackDic.Add(charId, charIdNum);
		JSONStringValue fishingSeq = new JSONStringValue ("fishing_seq");
		// Concatenating with "" turns the int into its decimal text, so seq 42 goes out as the
		// string "42" and -1 as "-1".
		JSONStringValue fishingSeqNum = new JSONStringValue(seq+"");
		PackDic.Add (fishingSeq, fishingSeqNum);

		JSONObjectCollection JSONPackDic = new JSONObjectCollection(PackDic);
		string dic = JSONPackDic.ToString ();
		NetworkManager.GetInstance ().SendPacket (dic);
		PacketData tmpPack;
		tmpPack.m_PackData = dic;
		tmpPack.m_ReqID = "retry";
		tmpPack.m_IsPackSend = true;
		SharedObject2.GetInstance ().m_SendPacketList.Add (tmpPack);
	}

	/**
	 * 슈퍼레이드 거래 값
	 */
	public void SendRaidDealValue(string dealValue, string friendRaidFishSeq  ){
		// Sends a super raid deal value together with the raid sequence it belongs to. Both
		// arguments are strings and are sent as given.
		Dictionary<JSONStringValue,JSONValue> PackDic = new Dictionary<JSONStringValue, JSONValue>();
		JSONStringValue category = new JSONStringValue("category");
		JSONStringValue prestigefishing = new JSONStringValue("Fnd");
		PackDic.Add(category, prestigefishing);//category

		JSONStringValue rqstId = new JSONStringValue("req_id");
		JSONStringValue rqstBureauInfo = new JSONStringValue("super_raid_deal");
		PackDic.Add (rqstId, rqstBureauInfo);

		JSONStringValue charId = new JSONStringValue ("char_id");
		JSONStringValue charIdNum = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
		PackDic.Add(charId, charIdNum);

		// The value travels under the key "deal".
		JSONStringValue remainHp = new JSONStringValue ("deal");
		JSONStringValue remainHpValue = new JSONStringValue(dealValue);
		PackDic.Add (remainHp, remainHpValue);
		// The second argument is sent as "super_raid_seq", which ties the deal to one raid fish.
		JSONStringValue raidSeq = new JSONStringValue ("super_raid_seq");
		JSONStringValue raidSeqValue = new JSONStringValue(friendRaidFishSeq);
		PackDic.Add (raidSeq, raidSeqValue);

		JSONObjectCollection JSONPackDic = new JSONObjectCollection(PackDic);
		string dic = JSONPackDic.ToString ();
		NetworkManager.GetInstance ().SendPacket (dic);
		PacketData tmpPack;
		tmpPack.m_PackData = dic;
		tmpPack.m_ReqID = "super_raid_deal";
		tmpPack.m_IsPackSend = true;
		SharedObject2.GetInstance ().m_SendPacketList.Add (tmpPack);
	}
}
