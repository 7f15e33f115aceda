/*
 * Builds JSON request packets for the game server and sends them, covering raid fish, casting,
 * stage entry, main scene info, rankings, and the aquarium store, purchase, harvest and fish
 * moves. Every method follows the same path: fill a dictionary of string keys and string values,
 * convert it to text with JSONObjectCollection, pass that text to NetworkManager.SendPacket, then
 * append a PacketData record holding the same text and req_id to SharedObject2's m_SendPacketList.
 * Each packet carries "category" "Fnd" and a "req_id", and most also carry the player's char_id
 * from GameDataObject. Several methods write shared state on SharedObject2 before sending, such as
 * SendScene, IsAutoCasting, the tutorial flag, the current stage and region, and buyAquaid. That
 * state is therefore set before the packet goes out, and each later call overwrites it.
 */
using UnityEngine;

using System.Collections.Generic;
using JSONSharp;
using JSONSharp.Collections;
using JSONSharp.Values;

public partial class PacketSender : MonoBehaviour
{
    // friend invite
    public void SendRaidInvite(string friendRaidFishSeq)
    {
        // Keys and values are both wrapped as JSONStringValue, so every field in this packet is a
        // JSON string, numbers included. Each key is added once, and the dictionary is built fresh
        // on every call, so nothing carries over between requests.
        Dictionary<JSONStringValue, JSONValue> jsonDictionary = new Dictionary<JSONStringValue, JSONValue>();
        
        JSONStringValue Key = new JSONStringValue("category");
        JSONStringValue v = new JSONStringValue("Fnd");
        jsonDictionary.Add(Key, v);
        
        JSONStringValue Key1 = new JSONStringValue("req_id");
        JSONStringValue v1 = new JSONStringValue("super_raid_invite");
        jsonDictionary.Add(Key1, v1);
        
        JSONStringValue Key2 = new JSONStringValue("char_id");
        // char_id is read from GameDataObject at the moment of sending. Whatever m_sLastPlayID
        // holds goes into the packet unchecked, so it must already be set when this is called.
        JSONStringValue v2 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
        jsonDictionary.Add(Key2, v2);
        
        JSONStringValue Key3 = new JSONStringValue("super_raid_seq");
        // The raid sequence is passed through exactly as the caller gave it, with no parsing or
        // validation.
        JSONStringValue v3 = new JSONStringValue(friendRaidFishSeq);
        jsonDictionary.Add(Key3, v3);
        
        // The dictionary is wrapped into a JSON object, and its ToString output is the exact text
        // that is both sent and recorded.
        JSONObjectCollection myJSONObject = new JSONObjectCollection(jsonDictionary);
        
        string sendString = myJSONObject.ToString();
        
        var _n = NetworkManager.GetInstance();
        
        // The packet is sent before the record is added. If SendPacket throws, the exception skips
        // the lines below, so no PacketData entry is added for this request.
        _n.SendPacket(sendString);
        
        // PacketData is declared without new, so it is a value type, and C# requires each of its
        // fields to be assigned before it can be added to the list below.
        PacketData _pk;
        _pk.m_PackData = sendString;
        // This must match the req_id literal put into the JSON above; changing one without the
        // other makes the recorded entry describe a different request than the one sent.
        _pk.m_ReqID = "super_raid_invite";
        _pk.m_IsPackSend = true;
        
        // Each call appends exactly one entry; none of these methods remove entries from
        // m_SendPacketList.
        SharedObject2.GetInstance().m_SendPacketList.Add(_pk);
    }
    
    // raid fish already catch 
    public void SendRaidInit(string fishHP, string fishSeq)
    {
        // Same packet shape as SendRaidInvite, with an extra max_hp field for the raid fish.
        Dictionary<JSONStringValue, JSONValue> jsonDictionary = new Dictionary<JSONStringValue, JSONValue>();
        
        JSONStringValue Key = new JSONStringValue("category");
        JSONStringValue v = new JSONStringValue("Fnd");
        jsonDictionary.Add(Key, v);
        
        JSONStringValue Key1 = new JSONStringValue("req_id");
        JSONStringValue v1 = new JSONStringValue("super_raid_init");
        jsonDictionary.Add(Key1, v1);
        
        JSONStringValue Key2 = new JSONStringValue("char_id");
        JSONStringValue v2 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
        jsonDictionary.Add(Key2, v2);
        
        JSONStringValue Key3 = new JSONStringValue("max_hp");
        // fishHP arrives already as a string and is sent as is, so the caller decides its
        // formatting; for example "1500" goes out as the JSON string "1500".
        JSONStringValue v3 = new JSONStringValue(fishHP);
        jsonDictionary.Add(Key3, v3);
        
        JSONStringValue Key4 = new JSONStringValue("super_raid_seq");
        JSONStringValue v4 = new JSONStringValue(fishSeq);
        jsonDictionary.Add(Key4, v4);
        
        JSONObjectCollection myJSONObject = new JSONObjectCollection(jsonDictionary);
        
        string sendString = myJSONObject.ToString();
        
        var _n = NetworkManager.GetInstance();
        
        _n.SendPacket(sendString);

        PacketData _pk;
        _pk.m_PackData = sendString;
        _pk.m_ReqID = "super_raid_init";
        _pk.m_IsPackSend = true;
        
        SharedObject2.GetInstance().m_SendPacketList.Add(_pk);
    }
    
    // raid fish fight
    public void SendRaidCasting(int region, int stage, eScene sendScene, int castingTypeNum)
    {
        Dictionary<JSONStringValue, JSONValue> jsonDictionary = new Dictionary<JSONStringValue, JSONValue>();
        
        // SendScene is set before the packet is built and sent, replacing whatever scene the
        // previous request stored.
        SharedObject2.GetInstance().SendScene = sendScene;
        
        JSONStringValue Key = new JSONStringValue("category");
        JSONStringValue v = new JSONStringValue("Fnd");
        jsonDictionary.Add(Key, v);
        
        JSONStringValue Key1 = new JSONStringValue("req_id");
        JSONStringValue v1 = new JSONStringValue("super_raid_casting");
        jsonDictionary.Add(Key1, v1);
        
        JSONStringValue Key2 = new JSONStringValue("char_id");
        JSONStringValue v2 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
        jsonDictionary.Add(Key2, v2);
        
        JSONStringValue Key3 = new JSONStringValue("region_id");
        // String concatenation turns the int into its decimal text, for example region 3 becomes
        // "3", so the server receives a string rather than a JSON number.
        JSONStringValue v3 = new JSONStringValue("" + region);
        jsonDictionary.Add(Key3, v3);
        
        JSONStringValue Key4 = new JSONStringValue("stage_id");
        JSONStringValue v4 = new JSONStringValue("" + stage);
        jsonDictionary.Add(Key4, v4);
        
        JSONStringValue Key5 = new JSONStringValue("casting_type");
        // casting_type is the caller's int converted to text, with no range check; any int value
        // is sent.
        JSONStringValue v5 = new JSONStringValue("" + castingTypeNum);
        jsonDictionary.Add(Key5, v5);
        
        JSONObjectCollection myJSONObject = new JSONObjectCollection(jsonDictionary);
        
        string sendString = myJSONObject.ToString();
        
        var _n = NetworkManager.GetInstance();
        
        _n.SendPacket(sendString);

        PacketData _pk;
        _pk.m_PackData = sendString;
        _pk.m_ReqID = "super_raid_casting";
        _pk.m_IsPackSend = true;
        
        SharedObject2.GetInstance().m_SendPacketList.Add(_pk);
    }
    
    // casting
    public void SendCasting(bool autocasting, int region, int stage, eScene sendScene, int castingTypeNum)
    {
        // The auto-casting flag is stored first, before the packet exists, so it is already
        // updated even if building or sending the packet later throws.
        SharedObject2.GetInstance().IsAutoCasting = autocasting;
        
        // Apart from the auto-casting flag and the weather field, this builds the same fields as
        // SendRaidCasting, but with req_id "casting".
        Dictionary<JSONStringValue, JSONValue> jsonDictionary = new Dictionary<JSONStringValue, JSONValue>();
        
        SharedObject2.GetInstance().SendScene = sendScene;
        
        JSONStringValue Key = new JSONStringValue("category");
        JSONStringValue v = new JSONStringValue("Fnd");
        jsonDictionary.Add(Key, v);
        
        JSONStringValue Key1 = new JSONStringValue("req_id");
        JSONStringValue v1 = new JSONStringValue("casting");
        jsonDictionary.Add(Key1, v1);
        
        JSONStringValue Key2 = new JSONStringValue("char_id");
        JSONStringValue v2 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
        jsonDictionary.Add(Key2, v2);
        
        JSONStringValue Key3 = new JSONStringValue("region_id");
        JSONStringValue v3 = new JSONStringValue("" + region);
        jsonDictionary.Add(Key3, v3);
        
        JSONStringValue Key4 = new JSONStringValue("stage_id");
        JSONStringValue v4 = new JSONStringValue("" + stage);
        jsonDictionary.Add(Key4, v4);
        
        JSONStringValue Key5 = new JSONStringValue("casting_type");
        JSONStringValue v5 = new JSONStringValue("" + castingTypeNum);
        jsonDictionary.Add(Key5, v5);
        
        JSONStringValue Key6 = new JSONStringValue("weather");
        string weatherStr = string.Empty;
        // m_iStageWeather maps 0 to "sunny", 1 to "rain" and 2 to "snow". Any other value leaves
        // weatherStr as string.Empty, and the "weather" key is still sent with that value; for
        // example, 3 produces an empty weather string.
        if (GameDataObject.GetInstance().m_iStageWeather == 0)
            weatherStr = "sunny";
        else if (GameDataObject.GetInstance().m_iStageWeather == 1)
            weatherStr = "rain";
        else if (GameDataObject.GetInstance().m_iStageWeather == 2)
            weatherStr = "snow";
        JSONStringValue v6 = new JSONStringValue(weatherStr);
        jsonDictionary.Add(Key6, v6);
        
        JSONObjectCollection myJSONObject = new JSONObjectCollection(jsonDictionary);
        
        string sendString = myJSONObject.ToString();
        
        var _n = NetworkManager.GetInstance();
        
        _n.SendPacket(sendString);
        
        PacketData _pk;
        _pk.m_PackData = sendString;
        _pk.m_ReqID = "casting";
        _pk.m_IsPackSend = true;
        
        SharedObject2.GetInstance().m_SendPacketList.Add(_pk);
    }
    
    /// <summary>
    /// Records the chosen stage in shared state, marks whether it is the tutorial stage, then sends
    /// an enter_stage request.
    /// </summary>
    public void SendStageSelect(int region, int stage, eScene scene)
    {
        SharedObject2.GetInstance().SendScene = scene;
        // Only the pair region 1, stage 1 sets g_SimiTutorial to true. Every other pair, for
        // example (1, 2) or (2, 1), sets it to false, so the flag is always rewritten on each
        // stage selection.
        if (region == 1 && stage == 1)
        {
            SharedObject2.GetInstance().g_SimiTutorial = true;
        }
        else
        {
            SharedObject2.GetInstance().g_SimiTutorial = false;
        }
		// Stage and region are stored as their decimal text, the same text that the concatenations
		// below send as stage_id and region_id.
		SharedObject2.GetInstance().g_CurStageIndex = stage.ToString();
		SharedObject2.GetInstance().g_CurRegionIndex= region.ToString();

        Dictionary<JSONStringValue, JSONValue> jsonDictionary = new Dictionary<JSONStringValue, JSONValue>();
        
        JSONStringValue Key = new JSONStringValue("category");
        JSONStringValue v = new JSONStringValue("Fnd");
        jsonDictionary.Add(Key, v);
        
        JSONStringValue Key1 = new JSONStringValue("req_id");
        JSONStringValue v1 = new JSONStringValue("enter_stage");
        jsonDictionary.Add(Key1, v1);
        
        JSONStringValue Key2 = new JSONStringValue("char_id");
        JSONStringValue v2 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
        jsonDictionary.Add(Key2, v2);
        
        JSONStringValue Key3 = new JSONStringValue("region_id");
        JSONStringValue v3 = new JSONStringValue("" + region);
        jsonDictionary.Add(Key3, v3);
        
        JSONStringValue Key4 = new JSONStringValue("stage_id");
        JSONStringValue v4 = new JSONStringValue("" + stage);
        jsonDictionary.Add(Key4, v4);
        
        JSONObjectCollection myJSONObject = new JSONObjectCollection(jsonDictionary);
        
        string sendString = myJSONObject.ToString();
        
        var _n = NetworkManager.GetInstance();
        
        _n.SendPacket(sendString);

        PacketData _pk;
        _pk.m_PackData = sendString;
        _pk.m_ReqID = "enter_stage";
        _pk.m_IsPackSend = true;
        
        SharedObject2.GetInstance().m_SendPacketList.Add(_pk);
    }

    //###################################
    // Main Scene Infomation    
    //###################################
    
    public void SendMainSceneInfo(eScene scene)
    {
        // Stores the scene, then sends a request carrying only category, req_id and char_id.
        SharedObject2.GetInstance().SendScene = scene;
        Dictionary<JSONStringValue, JSONValue> jsonDictionary = new Dictionary<JSONStringValue, JSONValue>();
        
        JSONStringValue Key = new JSONStringValue("category");
        JSONStringValue v = new JSONStringValue("Fnd");
        jsonDictionary.Add(Key, v);
        
        JSONStringValue Key1 = new JSONStringValue("req_id");
        JSONStringValue v1 = new JSONStringValue("main_scene_info");
        jsonDictionary.Add(Key1, v1);
        
        JSONStringValue Key2 = new JSONStringValue("char_id");
        JSONStringValue v2 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
        jsonDictionary.Add(Key2, v2);
        
        JSONObjectCollection myJSONObject = new JSONObjectCollection(jsonDictionary);
        
        string sendString = myJSONObject.ToString();
        
        var _n = NetworkManager.GetInstance();
        
        _n.SendPacket(sendString);

        PacketData _pk;
        _pk.m_PackData = sendString;
        _pk.m_ReqID = "main_scene_info";
        _pk.m_IsPackSend = true;
        
        SharedObject2.GetInstance().m_SendPacketList.Add(_pk);
    }
    
    /// <summary>
    /// All four ranking parameters are strings passed through unchanged, so the caller supplies
    /// them already in the server's expected text form.
    /// </summary>
    public void SendRankingInfo(eScene scene, string type, string fishID, string dur, string page)
    {
        // SendScene is set before sending, as in the other scene-taking methods.
        SharedObject2.GetInstance().SendScene = scene;
        Dictionary<JSONStringValue, JSONValue> jsonDictionary = new Dictionary<JSONStringValue, JSONValue>();
        
        JSONStringValue Key = new JSONStringValue("category");
        JSONStringValue v = new JSONStringValue("Fnd");
        jsonDictionary.Add(Key, v);
        
        JSONStringValue Key1 = new JSONStringValue("req_id");
        JSONStringValue v1 = new JSONStringValue("ranking");
        jsonDictionary.Add(Key1, v1);
        
        JSONStringValue Key2 = new JSONStringValue("char_id");
        JSONStringValue v2 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
        jsonDictionary.Add(Key2, v2);
        
        JSONStringValue Key3 = new JSONStringValue("type");
        JSONStringValue v3 = new JSONStringValue(type);
        jsonDictionary.Add(Key3, v3);
        
        JSONStringValue Key4 = new JSONStringValue("fish_id");
        JSONStringValue v4 = new JSONStringValue(fishID);
        jsonDictionary.Add(Key4, v4);
        
        JSONStringValue Key5 = new JSONStringValue("dur");
        JSONStringValue v5 = new JSONStringValue(dur);
        jsonDictionary.Add(Key5, v5);
        
        JSONStringValue Key6 = new JSONStringValue("page");
        JSONStringValue v6 = new JSONStringValue(page);
        jsonDictionary.Add(Key6, v6);
        
        JSONObjectCollection myJSONObject = new JSONObjectCollection(jsonDictionary);
        
        string sendString = myJSONObject.ToString();
        
        var _n = NetworkManager.GetInstance();
        
        _n.SendPacket(sendString);

        PacketData _pk;
        _pk.m_PackData = sendString;
        _pk.m_ReqID = "ranking";
        _pk.m_IsPackSend = true;
        
        SharedObject2.GetInstance().m_SendPacketList.Add(_pk);
    }
    
    /// <summary>
    /// Fields are added in a different order here, with term and page before char_id and req_id,
    /// but the set of keys is what the packet carries, with req_id "ranking_curr".
    /// </summary>
    public void SendRankingInfoByTerm(eScene scene, string term, string page)
    {
        SharedObject2.GetInstance().SendScene = scene;
        Dictionary<JSONStringValue, JSONValue> jsonDictionary = new Dictionary<JSONStringValue, JSONValue>();
        
        JSONStringValue Key = new JSONStringValue("category");
        JSONStringValue v = new JSONStringValue("Fnd");
        jsonDictionary.Add(Key, v);
        
        JSONStringValue Key1 = new JSONStringValue("term");
        JSONStringValue v1 = new JSONStringValue(term);
        jsonDictionary.Add(Key1, v1);
        
        JSONStringValue Key2 = new JSONStringValue("page");
        JSONStringValue v2 = new JSONStringValue(page);
        jsonDictionary.Add(Key2, v2);
        
        JSONStringValue Key3 = new JSONStringValue("char_id");
        JSONStringValue v3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
        jsonDictionary.Add(Key3, v3);
        
        JSONStringValue Key4 = new JSONStringValue("req_id");
        JSONStringValue v4 = new JSONStringValue("ranking_curr");
        jsonDictionary.Add(Key4, v4);
        
        JSONObjectCollection myJSONObject = new JSONObjectCollection(jsonDictionary);
        
        string sendString = myJSONObject.ToString();
        
        var _n = NetworkManager.GetInstance();
        
        _n.SendPacket(sendString);

        PacketData _pk;
        _pk.m_PackData = sendString;
        _pk.m_ReqID = "ranking_curr";
        _pk.m_IsPackSend = true;
        
        SharedObject2.GetInstance().m_SendPacketList.Add(_pk);
    }
    
    /// <summary>
    /// Sends the term and char_id under req_id "ranking_curr_prize", after storing the scene.
    /// </summary>
    public void SendRankingRewardItem(eScene scene, string term)
    {
        SharedObject2.GetInstance().SendScene = scene;
        Dictionary<JSONStringValue, JSONValue> jsonDictionary = new Dictionary<JSONStringValue, JSONValue>();
        
        JSONStringValue Key = new JSONStringValue("category");
        JSONStringValue v = new JSONStringValue("Fnd");
        jsonDictionary.Add(Key, v);
        
        JSONStringValue Key1 = new JSONStringValue("req_id");
        JSONStringValue v1 = new JSONStringValue("ranking_curr_prize");
        jsonDictionary.Add(Key1, v1);
        
        JSONStringValue Key2 = new JSONStringValue("term");
        JSONStringValue v2 = new JSONStringValue(term);
        jsonDictionary.Add(Key2, v2);
        
        JSONStringValue Key3 = new JSONStringValue("char_id");
        JSONStringValue v3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
        jsonDictionary.Add(Key3, v3);
        
        JSONObjectCollection myJSONObject = new JSONObjectCollection(jsonDictionary);
        
        string sendString = myJSONObject.ToString();
        
        var _n = NetworkManager.GetInstance();
        
        _n.SendPacket(sendString);

        PacketData _pk;
        _pk.m_PackData = sendString;
        _pk.m_ReqID = "ranking_curr_prize";
        _pk.m_IsPackSend = true;
        
        SharedObject2.GetInstance().m_SendPacketList.Add(_pk);
    }
    
    /// <summary>
    /// Unlike the ranking methods above, this takes no scene and does not write SendScene, so
    /// SendScene keeps the value left by the last method that set it.
    /// </summary>
    public void SendRankingPrevReward(string term)
    {
        Dictionary<JSONStringValue, JSONValue> jsonDictionary = new Dictionary<JSONStringValue, JSONValue>();
        
        JSONStringValue Key = new JSONStringValue("category");
        JSONStringValue v = new JSONStringValue("Fnd");
        jsonDictionary.Add(Key, v);
        
        JSONStringValue Key1 = new JSONStringValue("req_id");
        JSONStringValue v1 = new JSONStringValue("ranking_prev_reward");
        jsonDictionary.Add(Key1, v1);
        
        JSONStringValue Key2 = new JSONStringValue("term");
        JSONStringValue v2 = new JSONStringValue(term);
        jsonDictionary.Add(Key2, v2);
        
        JSONStringValue Key3 = new JSONStringValue("char_id");
        JSONStringValue v3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
        jsonDictionary.Add(Key3, v3);
        
        JSONObjectCollection myJSONObject = new JSONObjectCollection(jsonDictionary);
        
        string sendString = myJSONObject.ToString();
        
        var _n = NetworkManager.GetInstance();
        
        _n.SendPacket(sendString);

        PacketData _pk;
        _pk.m_PackData = sendString;
        _pk.m_ReqID = "ranking_prev_reward";
        _pk.m_IsPackSend = true;
        
        SharedObject2.GetInstance().m_SendPacketList.Add(_pk);
    }
    
    /// <summary>
    /// This packet has only category and req_id, with no char_id and no parameters, so it does not
    /// depend on GameDataObject having a player id.
    /// </summary>
    public void SendRankingBossFish()
    {
        Dictionary<JSONStringValue, JSONValue> jsonDictionary = new Dictionary<JSONStringValue, JSONValue>();
        
        JSONStringValue Key = new JSONStringValue("category");
        JSONStringValue v = new JSONStringValue("Fnd");
        jsonDictionary.Add(Key, v);
        
        JSONStringValue Key1 = new JSONStringValue("req_id");
        JSONStringValue v1 = new JSONStringValue("stage_boss_fish");
        jsonDictionary.Add(Key1, v1);

        JSONObjectCollection myJSONObject = new JSONObjectCollection(jsonDictionary);
        
        string sendString = myJSONObject.ToString();
        
        var _n = NetworkManager.GetInstance();
        
        _n.SendPacket(sendString);

        PacketData _pk;
        _pk.m_PackData = sendString;
        _pk.m_ReqID = "stage_boss_fish";
        _pk.m_IsPackSend = true;
        
        SharedObject2.GetInstance().m_SendPacketList.Add(_pk);
    }

    #region 수족관
    
    // 수족관 상점
    public void SendAquariumStoreList() {
        // Like SendRankingBossFish, this sends only category and req_id, with no char_id.
        Dictionary<JSONStringValue, JSONValue> jsonDictionary = new Dictionary<JSONStringValue, JSONValue>();
        
        JSONStringValue Key = new JSONStringValue("category");
        JSONStringValue v = new JSONStringValue("Fnd");
        jsonDictionary.Add(Key, v);
        
        JSONStringValue Key1 = new JSONStringValue("req_id");
        JSONStringValue v1 = new JSONStringValue("aquarium_store_list");
        jsonDictionary.Add(Key1, v1);

        JSONObjectCollection myJSONObject = new JSONObjectCollection(jsonDictionary);
        
        string sendString = myJSONObject.ToString();
        
        // Here the manager is typed explicitly as NetworkManager; the behaviour matches the var
        // form used by the earlier methods.
        NetworkManager _n = NetworkManager.GetInstance();
        
        _n.SendPacket(sendString);

        PacketData _pk;
        _pk.m_PackData = sendString;
        _pk.m_ReqID = "aquarium_store_list";
        _pk.m_IsPackSend = true;
        
        SharedObject2.GetInstance().m_SendPacketList.Add(_pk);
    }

    // 수족관 구입
    public void SendBuyAquarium(string aquariumID) {        
		// The aquarium id is stored in shared state before the purchase request is built and sent,
		// so it is already recorded when the send happens.
		SharedObject2.GetInstance().buyAquaid = aquariumID;

        Dictionary<JSONStringValue, JSONValue> jsonDictionary = new Dictionary<JSONStringValue, JSONValue>();
        
        JSONStringValue Key = new JSONStringValue("category");
        JSONStringValue v = new JSONStringValue("Fnd");
        jsonDictionary.Add(Key, v);
        
        JSONStringValue Key1 = new JSONStringValue("req_id");
        JSONStringValue v1 = new JSONStringValue("aquarium_purchase");
        jsonDictionary.Add(Key1, v1);

        JSONStringValue Key2 = new JSONStringValue("char_id");
        JSONStringValue v2 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
        jsonDictionary.Add(Key2, v2);

        JSONStringValue Key3 = new JSONStringValue("aquarium_id");
        // The same aquariumID stored in buyAquaid is sent under aquarium_id, so the two always
        // match for this call.
        JSONStringValue v3 = new JSONStringValue(aquariumID);
        jsonDictionary.Add(Key3, v3);

        JSONObjectCollection myJSONObject = new JSONObjectCollection(jsonDictionary);
        
        string sendString = myJSONObject.ToString();
        
        NetworkManager _n = NetworkManager.GetInstance();
        
        _n.SendPacket(sendString);

        PacketData _pk;
        _pk.m_PackData = sendString;
        _pk.m_ReqID = "aquarium_purchase";
        _pk.m_IsPackSend = true;
        
        SharedObject2.GetInstance().m_SendPacketList.Add(_pk);
    }

    // 수족관 수확
    public void SendAquaHavest(string curAquaSeq) {
        // Sends a harvest request for one aquarium, identified by its sequence string, under
        // req_id "aquarium_gather_gold".
        Dictionary<JSONStringValue, JSONValue> jsonDictionary = new Dictionary<JSONStringValue, JSONValue>();
        
        JSONStringValue Key = new JSONStringValue("category");
        JSONStringValue v = new JSONStringValue("Fnd");
        jsonDictionary.Add(Key, v);
        
        JSONStringValue Key1 = new JSONStringValue("req_id");
        JSONStringValue v1 = new JSONStringValue("aquarium_gather_gold");
        jsonDictionary.Add(Key1, v1);
        
        JSONStringValue Key2 = new JSONStringValue("char_id");
        JSONStringValue v2 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
        jsonDictionary.Add(Key2, v2);

        JSONStringValue Key3 = new JSONStringValue("aquarium_seq");
        // curAquaSeq is sent as given under aquarium_seq, with no check that it is non-empty.
        JSONStringValue v3 = new JSONStringValue(curAquaSeq);
        jsonDictionary.Add(Key3, v3);

        JSONObjectCollection myJSONObject = new JSONObjectCollection(jsonDictionary);
        
        string sendString = myJSONObject.ToString();
        
        NetworkManager _n = NetworkManager.GetInstance();
        
        _n.SendPacket(sendString);

        PacketData _pk;
        _pk.m_PackData = sendString;
        _pk.m_ReqID = "aquarium_gather_gold";
        _pk.m_IsPackSend = true;
        
        SharedObject2.GetInstance().m_SendPacketList.Add(_pk);
    }
    
    //수족관 이동
    public void SendMoveFish(string fishID, string targetAquaID)
    {
        // Sends a request to move one fish into another aquarium; no shared state is written
        // before sending.
        Dictionary<JSONStringValue, JSONValue> jsonDictionary = new Dictionary<JSONStringValue, JSONValue>();
        
        JSONStringValue Key = new JSONStringValue("category");
        JSONStringValue v = new JSONStringValue("Fnd");
        jsonDictionary.Add(Key, v);
        
        JSONStringValue Key1 = new JSONStringValue("req_id");
        JSONStringValue v1 = new JSONStringValue("aquarium_move_fish");
        jsonDictionary.Add(Key1, v1);
        
        JSONStringValue Key2 = new JSONStringValue("char_id");
        JSONStringValue v2 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID);
        jsonDictionary.Add(Key2, v2);
        
        JSONStringValue Key3 = new JSONStringValue("fishing_seq");
        // The fishID parameter is sent under the key fishing_seq, not fish_id, so callers must
        // pass the fish's sequence value here.
        JSONStringValue v3 = new JSONStringValue(fishID);
        jsonDictionary.Add(Key3, v3);

        JSONStringValue Key4 = new JSONStringValue("target_aquarium_seq");
        // targetAquaID is sent under target_aquarium_seq, so it identifies the destination
        // aquarium by its sequence rather than by a store aquarium_id.
        JSONStringValue v4 = new JSONStringValue(targetAquaID);
        jsonDictionary.Add(Key4, v4);
        
        JSONObjectCollection myJSONObject = new JSONObjectCollection(jsonDictionary);
        
        string sendString = myJSONObject.ToString();
        
        NetworkManager _n = NetworkManager.GetInstance();
        
        _n.SendPacket(sendString);

        PacketData _pk;
        _pk.m_PackData = sendString;
        _pk.m_ReqID = "aquarium_move_fish";
        _pk.m_IsPackSend = true;
        
        SharedObject2.GetInstance().m_SendPacketList.Add(_pk);
     }
    #endregion
}
