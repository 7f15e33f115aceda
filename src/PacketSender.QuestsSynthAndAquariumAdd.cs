/*
 * Builds and sends JSON requests for quests, rewards, equipment, synth and trans, and aquarium
 * actions. Each public method fills a new dictionary with "category" set to "Fnd", a "req_id"
 * naming the request and a "char_id" taken from GameDataObject's m_sLastPlayID, then adds its own
 * fields. It serializes the dictionary through JSONObjectCollection.ToString, passes the text to
 * NetworkManager.SendPacket, and then appends a PacketData holding the same text and req_id,
 * marked as sent, to SharedObject2's m_SendPacketList. A few methods first write a value into
 * SharedObject2 (scene, main-quest flag, friend aquarium sequence), so that state is already set
 * when the request leaves. SendQuestStage and SendQuestInfo return early during the tutorial and
 * send nothing.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using JSONSharp;
using JSONSharp.Collections;
using JSONSharp.Values;
using UnityEngine;

public partial class PacketSender : MonoBehaviour
{
    /// <summary>
    /// Requests the quest list for one region and stage. Unlike SendQuestStage and SendQuestInfo it
    /// has no tutorial check, so it sends even while m_IsTutorial is true.
    /// </summary>
    public void SendStageQuestInfo(string region, string stage)
    {
        // A fresh dictionary per call, so no field carries over from an earlier request.
        Dictionary<JSONStringValue, JSONValue> dic = new Dictionary<JSONStringValue, JSONValue>();
        JSONStringValue key = new JSONStringValue("category");
        JSONStringValue val = new JSONStringValue("Fnd"); //요청처리 주체
        dic.Add(key, val);
        JSONStringValue key2 = new JSONStringValue("req_id");
        JSONStringValue val2 = new JSONStringValue("quest_list"); //요청처리 아이디
        dic.Add(key2, val2);
        JSONStringValue key3 = new JSONStringValue("char_id");
        // The character id is read from GameDataObject at call time, so a request reflects
        // whichever id was last stored there, not one captured earlier.
        JSONStringValue val3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID); //Char_ID
        dic.Add(key3, val3);
        JSONStringValue key4 = new JSONStringValue("main_yn");
        // main_yn is fixed to "Y" here, while region_id and stage_id come straight from the
        // caller's strings.
        JSONStringValue val4 = new JSONStringValue("Y");
        dic.Add(key4, val4);
        JSONStringValue key5 = new JSONStringValue("region_id");
        JSONStringValue val5 = new JSONStringValue(region);
        dic.Add(key5, val5);
        JSONStringValue key6 = new JSONStringValue("stage_id");
        JSONStringValue val6 = new JSONStringValue(stage);
        dic.Add(key6, val6);

        // The JSON text is produced once, and that same string is both sent and stored, so the
        // recorded entry matches exactly what went over the network.
        JSONObjectCollection jsonColl = new JSONObjectCollection(dic);
        string packData = jsonColl.ToString();

        NetworkManager.GetInstance().SendPacket(packData);

        // Declared without new, which C# allows only for a struct, and the value can be passed on
        // only after every field is assigned. A field added to PacketData must therefore be set in
        // each of these methods.
        PacketData stPacket;
        stPacket.m_PackData = packData;
        stPacket.m_ReqID = "quest_list";
        stPacket.m_IsPackSend = true;
        // The entry is added after SendPacket returns, so if SendPacket throws, the request is not
        // recorded in m_SendPacketList.
        SharedObject2.GetInstance().m_SendPacketList.Add(stPacket);
    }

    /// <summary>
    /// Sends a "quest_stage" request that carries only the character id.
    /// </summary>
    public void SendQuestStage()
    {
        // During the tutorial the method returns before building anything, so no packet is sent
        // and no list entry is added.
        if (SharedObject2.GetInstance().m_IsTutorial)
        {
            return;
        }
        Dictionary<JSONStringValue, JSONValue> dic = new Dictionary<JSONStringValue, JSONValue>();
        JSONStringValue key = new JSONStringValue("category");
        JSONStringValue val = new JSONStringValue("Fnd"); //요청처리 주체
        dic.Add(key, val);
        JSONStringValue key2 = new JSONStringValue("req_id");
        JSONStringValue val2 = new JSONStringValue("quest_stage"); //요청처리 아이디
        dic.Add(key2, val2);
        JSONStringValue key3 = new JSONStringValue("char_id");
        JSONStringValue val3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID); //Char_ID
        dic.Add(key3, val3);

        JSONObjectCollection jsonColl = new JSONObjectCollection(dic);
        string packData = jsonColl.ToString();

        NetworkManager.GetInstance().SendPacket(packData);

        PacketData stPacket;
        stPacket.m_PackData = packData;
        stPacket.m_ReqID = "quest_stage";
        stPacket.m_IsPackSend = true;
        SharedObject2.GetInstance().m_SendPacketList.Add(stPacket);
    }

    /// <summary>
    /// Sends a "quest_in_progress" request with only the character id. It uses the same tutorial
    /// guard as SendQuestStage.
    /// </summary>
    public void SendQuestInfo()
    {
        if (SharedObject2.GetInstance().m_IsTutorial)
        {
            return;
        }
        Dictionary<JSONStringValue, JSONValue> dic = new Dictionary<JSONStringValue, JSONValue>();
        JSONStringValue key = new JSONStringValue("category");
        JSONStringValue val = new JSONStringValue("Fnd"); //요청처리 주체
        dic.Add(key, val);
        JSONStringValue key2 = new JSONStringValue("req_id");
        JSONStringValue val2 = new JSONStringValue("quest_in_progress"); //요청처리 아이디
        dic.Add(key2, val2);
        JSONStringValue key3 = new JSONStringValue("char_id");
        JSONStringValue val3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID); //Char_ID
        dic.Add(key3, val3);

        JSONObjectCollection jsonColl = new JSONObjectCollection(dic);
        string packData = jsonColl.ToString();

        NetworkManager.GetInstance().SendPacket(packData);

        PacketData stPacket;
        stPacket.m_PackData = packData;
        stPacket.m_ReqID = "quest_in_progress";
        stPacket.m_IsPackSend = true;
        SharedObject2.GetInstance().m_SendPacketList.Add(stPacket);
    }

    /// <summary>
    /// Sends a "quest_complete" request. main_yn decides whether the quest is identified by
    /// quest_id or by quest_seq, and immediate is passed through unchanged as immediate_yn.
    /// </summary>
    public void SendReword(int quest_id, int quest_seq, string main_yn, string immediate)
    {
        Dictionary<JSONStringValue, JSONValue> dic = new Dictionary<JSONStringValue, JSONValue>();
        // main_yn is written to SharedObject2 before the packet is built, and it is also sent as
        // the main_yn field.
        SharedObject2.GetInstance().m_MainQuest = main_yn;

        JSONStringValue key = new JSONStringValue("category");
        JSONStringValue val = new JSONStringValue("Fnd"); //요청처리 주체
        dic.Add(key, val);
        JSONStringValue key2 = new JSONStringValue("req_id");
        JSONStringValue val2 = new JSONStringValue("quest_complete"); //요청처리 아이디
        dic.Add(key2, val2);
        JSONStringValue key3 = new JSONStringValue("char_id");
        JSONStringValue val3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID); //Char_ID
        dic.Add(key3, val3);
        JSONStringValue key4 = new JSONStringValue("main_yn");
        JSONStringValue val4 = new JSONStringValue(main_yn);
        dic.Add(key4, val4);
        JSONStringValue key5 = new JSONStringValue("immediate_yn");
        JSONStringValue val5 = new JSONStringValue(immediate);
        dic.Add(key5, val5);

        // The comparison is case-sensitive and exact. With main_yn "Y", quest_id 12 and quest_seq
        // 3, only quest_id "12" is sent. With "N", or with "y", only quest_seq "3" is sent, and
        // the other number is dropped.
        if(main_yn == "Y")
        {
            JSONStringValue key6 = new JSONStringValue("quest_id");
            // Concatenating with string.Empty turns the int into its decimal text, because the
            // JSON field holds a string value.
            JSONStringValue val6 = new JSONStringValue(string.Empty + quest_id);
            dic.Add(key6, val6);
        }
        else
        {
            JSONStringValue key6 = new JSONStringValue("quest_seq");
            JSONStringValue val6 = new JSONStringValue(string.Empty + quest_seq);
            dic.Add(key6, val6);
        }

        JSONObjectCollection jsonColl = new JSONObjectCollection(dic);
        string packData = jsonColl.ToString();

        NetworkManager.GetInstance().SendPacket(packData);

        PacketData stPacket;
        stPacket.m_PackData = packData;
        stPacket.m_ReqID = "quest_complete";
        stPacket.m_IsPackSend = true;
        SharedObject2.GetInstance().m_SendPacketList.Add(stPacket);
    }

    /// <summary>
    /// Sends a "hack_catch" request describing the given fish as one flat text field. Member access
    /// on fishInfo throws if it is null.
    /// </summary>
    public void SendHackInfo(cFishInfo fishInfo)
    {
        Dictionary<JSONStringValue, JSONValue> dic = new Dictionary<JSONStringValue, JSONValue>();
        JSONStringValue key = new JSONStringValue("category");
        JSONStringValue val = new JSONStringValue("Fnd"); //요청처리 주체
        dic.Add(key, val);
        JSONStringValue key2 = new JSONStringValue("req_id");
        JSONStringValue val2 = new JSONStringValue("hack_catch"); //요청처리 아이디
        dic.Add(key2, val2);
        JSONStringValue key3 = new JSONStringValue("char_id");
        JSONStringValue val3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID); //Char_ID
        dic.Add(key3, val3);
        // Fields are joined as name:value pairs separated by single spaces. A fish named Carp with
        // life 100, strength 5 and reel resistance 2 gives "m_sKName:Carp m_FishLife:100
        // m_FishStrength:5 m_FishReelRes:2". A name containing spaces blurs the pair boundaries,
        // and a null name concatenates as empty text.
        string fishinfo = "m_sKName:" + fishInfo.m_sKName + " " +
            "m_FishLife:" + fishInfo.m_FishLife + " " +
            "m_FishStrength:" + fishInfo.m_FishStrength + " " +
            "m_FishReelRes:" + fishInfo.m_FishReelRes;
        JSONStringValue key4 = new JSONStringValue("fish_info");
        JSONStringValue val4 = new JSONStringValue(fishinfo);
        dic.Add(key4, val4);

        JSONObjectCollection jsonColl = new JSONObjectCollection(dic);
        string packData = jsonColl.ToString();

        NetworkManager.GetInstance().SendPacket(packData);

        PacketData stPacket;
        stPacket.m_PackData = packData;
        stPacket.m_ReqID = "hack_catch";
        stPacket.m_IsPackSend = true;
        SharedObject2.GetInstance().m_SendPacketList.Add(stPacket);
    }

    /// <summary>
    /// Requests equipment info. The scene argument is stored in SharedObject2.SendScene and is not
    /// part of the packet.
    /// </summary>
    public void SendMyEquipInfo( eScene scene )
    {
        Dictionary<JSONStringValue, JSONValue> dic = new Dictionary<JSONStringValue, JSONValue>();
        // SendScene is overwritten on each call, so only the scene from the latest of these
        // scene-taking requests remains.
        SharedObject2.GetInstance().SendScene = scene;

        JSONStringValue key = new JSONStringValue("category");
        JSONStringValue val = new JSONStringValue("Fnd"); //요청처리 주체
        dic.Add(key, val);
        JSONStringValue key2 = new JSONStringValue("req_id");
        JSONStringValue val2 = new JSONStringValue("equip_info"); //요청처리 아이디
        dic.Add(key2, val2);
        JSONStringValue key3 = new JSONStringValue("char_id");
        JSONStringValue val3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID); //Char_ID
        dic.Add(key3, val3);

        JSONObjectCollection jsonColl = new JSONObjectCollection(dic);
        string packData = jsonColl.ToString();

        NetworkManager.GetInstance().SendPacket(packData);

        PacketData stPacket;
        stPacket.m_PackData = packData;
        stPacket.m_ReqID = "equip_info";
        stPacket.m_IsPackSend = true;
        SharedObject2.GetInstance().m_SendPacketList.Add(stPacket);
    }

    /// <summary>
    /// Requests supply info and stores the scene in SendScene first, the same way SendMyEquipInfo
    /// and SendMainInfo do.
    /// </summary>
    public void SendMyEquipSupplyInfo(eScene sendScene)
    {
        SharedObject2.GetInstance().SendScene = sendScene;
        Dictionary<JSONStringValue, JSONValue> dic = new Dictionary<JSONStringValue, JSONValue>();
        JSONStringValue key = new JSONStringValue("category");
        JSONStringValue val = new JSONStringValue("Fnd"); //요청처리 주체
        dic.Add(key, val);
        JSONStringValue key2 = new JSONStringValue("req_id");
        JSONStringValue val2 = new JSONStringValue("supply_info"); //요청처리 아이디
        dic.Add(key2, val2);
        JSONStringValue key3 = new JSONStringValue("char_id");
        JSONStringValue val3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID); //Char_ID
        dic.Add(key3, val3);

        JSONObjectCollection jsonColl = new JSONObjectCollection(dic);
        string packData = jsonColl.ToString();

        NetworkManager.GetInstance().SendPacket(packData);

        PacketData stPacket;
        stPacket.m_PackData = packData;
        stPacket.m_ReqID = "supply_info";
        stPacket.m_IsPackSend = true;
        SharedObject2.GetInstance().m_SendPacketList.Add(stPacket);
    }

    /// <summary>
    /// Sends the "basic_info" request and records the scene in SendScene before the request goes
    /// out.
    /// </summary>
    public void SendMainInfo( eScene scene )
    {
        SharedObject2.GetInstance().SendScene = scene;
        Dictionary<JSONStringValue, JSONValue> dic = new Dictionary<JSONStringValue, JSONValue>();
        JSONStringValue key = new JSONStringValue("category");
        JSONStringValue val = new JSONStringValue("Fnd"); //요청처리 주체
        dic.Add(key, val);
        JSONStringValue key2 = new JSONStringValue("req_id");
        JSONStringValue val2 = new JSONStringValue("basic_info"); //요청처리 아이디
        dic.Add(key2, val2);
        JSONStringValue key3 = new JSONStringValue("char_id");
        JSONStringValue val3 = new JSONStringValue( GameDataObject.GetInstance().m_sLastPlayID ); //Char_ID
        dic.Add(key3, val3);

        JSONObjectCollection jsonColl = new JSONObjectCollection(dic);
        string packData = jsonColl.ToString();

        NetworkManager.GetInstance().SendPacket(packData);

        PacketData stPacket;
        stPacket.m_PackData = packData;
        stPacket.m_ReqID = "basic_info";
        stPacket.m_IsPackSend = true;
        SharedObject2.GetInstance().m_SendPacketList.Add(stPacket);
    }

    /// <summary>
    /// Requests synth info for one issue_seq. The string is sent as given, with no check for null
    /// or empty.
    /// </summary>
    public void SendSynthInfo( string issue_seq )
    {
        Dictionary<JSONStringValue, JSONValue> dic = new Dictionary<JSONStringValue, JSONValue>();
        JSONStringValue key = new JSONStringValue("category");
        JSONStringValue val = new JSONStringValue("Fnd"); //요청처리 주체
        dic.Add(key, val);
        JSONStringValue key2 = new JSONStringValue("req_id");
        JSONStringValue val2 = new JSONStringValue("synth_info"); //요청처리 아이디
        dic.Add(key2, val2);
        JSONStringValue key3 = new JSONStringValue("char_id");
        JSONStringValue val3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID); //Char_ID
        dic.Add(key3, val3);
        JSONStringValue key4 = new JSONStringValue("issue_seq");
        JSONStringValue val4 = new JSONStringValue( issue_seq ); //Issue_seq
        dic.Add(key4, val4);

        JSONObjectCollection jsonColl = new JSONObjectCollection(dic);
        string packData = jsonColl.ToString();

        NetworkManager.GetInstance().SendPacket(packData);

        PacketData stPacket;
        stPacket.m_PackData = packData;
        stPacket.m_ReqID = "synth_info";
        stPacket.m_IsPackSend = true;
        SharedObject2.GetInstance().m_SendPacketList.Add(stPacket);
    }

    /// <summary>
    /// Sends "synth_exec" with two sequence values. Argument order matters: mainSeq becomes
    /// issue_seq and prodSeq becomes addition_issue_seq.
    /// </summary>
    public void SendSynthStart( string mainSeq, string prodSeq )
    {
        Dictionary<JSONStringValue, JSONValue> dic = new Dictionary<JSONStringValue, JSONValue>();
        JSONStringValue key = new JSONStringValue("category");
        JSONStringValue val = new JSONStringValue("Fnd"); //요청처리 주체
        dic.Add(key, val);
        JSONStringValue key2 = new JSONStringValue("req_id");
        JSONStringValue val2 = new JSONStringValue("synth_exec"); //요청처리 아이디
        dic.Add(key2, val2);
        JSONStringValue key3 = new JSONStringValue("char_id");
        JSONStringValue val3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID); //Char_ID
        dic.Add(key3, val3);
        JSONStringValue key4 = new JSONStringValue("issue_seq");
        JSONStringValue val4 = new JSONStringValue( mainSeq ); //Issue_seq
        dic.Add(key4, val4);
        JSONStringValue key5 = new JSONStringValue("addition_issue_seq");
        JSONStringValue val5 = new JSONStringValue( prodSeq ); //Issue_seq
        dic.Add(key5, val5);

        JSONObjectCollection jsonColl = new JSONObjectCollection(dic);
        string packData = jsonColl.ToString();

        NetworkManager.GetInstance().SendPacket(packData);

        PacketData stPacket;
        stPacket.m_PackData = packData;
        stPacket.m_ReqID = "synth_exec";
        stPacket.m_IsPackSend = true;
        SharedObject2.GetInstance().m_SendPacketList.Add(stPacket);
    }

    /// <summary>
    /// Requests trans info for one issue_seq. The packet has the same shape as SendSynthInfo and
    /// differs only in req_id.
    /// </summary>
    public void SendTransInfo( string issue_seq )
    {
        Dictionary<JSONStringValue, JSONValue> dic = new Dictionary<JSONStringValue, JSONValue>();
        JSONStringValue key = new JSONStringValue("category");
        JSONStringValue val = new JSONStringValue("Fnd"); //요청처리 주체
        dic.Add(key, val);
        JSONStringValue key2 = new JSONStringValue("req_id");
        JSONStringValue val2 = new JSONStringValue("trans_info"); //요청처리 아이디
        dic.Add(key2, val2);
        JSONStringValue key3 = new JSONStringValue("char_id");
        JSONStringValue val3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID); //Char_ID
        dic.Add(key3, val3);
        JSONStringValue key4 = new JSONStringValue("issue_seq");
        JSONStringValue val4 = new JSONStringValue( issue_seq ); //Issue_seq
        dic.Add(key4, val4);

        JSONObjectCollection jsonColl = new JSONObjectCollection(dic);
        string packData = jsonColl.ToString();

        NetworkManager.GetInstance().SendPacket(packData);

        PacketData stPacket;
        stPacket.m_PackData = packData;
        stPacket.m_ReqID = "trans_info";
        stPacket.m_IsPackSend = true;
        SharedObject2.GetInstance().m_SendPacketList.Add(stPacket);
    }

    /// <summary>
    /// Sends "trans_exec". As in SendSynthStart, mainSeq maps to issue_seq and prodSeq maps to
    /// addition_issue_seq, so swapping the arguments swaps the fields.
    /// </summary>
    public void SendTransStart( string mainSeq, string prodSeq )
    {
        Dictionary<JSONStringValue, JSONValue> dic = new Dictionary<JSONStringValue, JSONValue>();
        JSONStringValue key = new JSONStringValue("category");
        JSONStringValue val = new JSONStringValue("Fnd"); //요청처리 주체
        dic.Add(key, val);
        JSONStringValue key2 = new JSONStringValue("req_id");
        JSONStringValue val2 = new JSONStringValue("trans_exec"); //요청처리 아이디
        dic.Add(key2, val2);
        JSONStringValue key3 = new JSONStringValue("char_id");
        JSONStringValue val3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID); //Char_ID
        dic.Add(key3, val3);
        JSONStringValue key4 = new JSONStringValue("issue_seq");
        JSONStringValue val4 = new JSONStringValue( mainSeq ); //Issue_seq
        dic.Add(key4, val4);
        JSONStringValue key5 = new JSONStringValue("addition_issue_seq");
        JSONStringValue val5 = new JSONStringValue( prodSeq ); //Issue_seq
        dic.Add(key5, val5);

        JSONObjectCollection jsonColl = new JSONObjectCollection(dic);
        string packData = jsonColl.ToString();

        NetworkManager.GetInstance().SendPacket(packData);

        PacketData stPacket;
        stPacket.m_PackData = packData;
        stPacket.m_ReqID = "trans_exec";
        stPacket.m_IsPackSend = true;
        SharedObject2.GetInstance().m_SendPacketList.Add(stPacket);
    }

    /// <summary>
    /// Sends "add_to_event_aqua" for the fishing sequence currently held in SharedObject2.
    /// </summary>
    public void SendEventAquaAddFish()
    {
        Dictionary<JSONStringValue, JSONValue> dic = new Dictionary<JSONStringValue, JSONValue>();

        JSONStringValue key = new JSONStringValue("category");
        JSONStringValue val = new JSONStringValue("Fnd"); //요청처리 주체
        dic.Add(key, val);
        JSONStringValue key2 = new JSONStringValue("req_id");
        JSONStringValue val2 = new JSONStringValue("add_to_event_aqua"); //요청처리 아이디
        dic.Add(key2, val2);
        JSONStringValue key3 = new JSONStringValue("char_id");
        JSONStringValue val3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID); //Char_ID
        dic.Add(key3, val3);
        JSONStringValue key4 = new JSONStringValue("fishing_seq");
        // curFishSeq is read when the request is built, so it must already hold the intended catch
        // before this call.
        JSONStringValue val4 = new JSONStringValue( SharedObject2.GetInstance().curFishSeq );
        dic.Add(key4, val4);

        JSONObjectCollection jsonColl = new JSONObjectCollection(dic);
        string packData = jsonColl.ToString();

        NetworkManager.GetInstance().SendPacket(packData);

        PacketData stPacket;
        stPacket.m_PackData = packData;
        stPacket.m_ReqID = "add_to_event_aqua";
        stPacket.m_IsPackSend = true;
        SharedObject2.GetInstance().m_SendPacketList.Add(stPacket);
    }

    /// <summary>
    /// Sends "add_to_aquarium" using the same curFishSeq source as SendEventAquaAddFish. Only the
    /// req_id differs between the two.
    /// </summary>
    public void SendFishToAquarium()
    {
        Dictionary<JSONStringValue, JSONValue> dic = new Dictionary<JSONStringValue, JSONValue>();

        JSONStringValue key = new JSONStringValue("category");
        JSONStringValue val = new JSONStringValue("Fnd"); //요청처리 주체
        dic.Add(key, val);
        JSONStringValue key2 = new JSONStringValue("req_id");
        JSONStringValue val2 = new JSONStringValue("add_to_aquarium"); //요청처리 아이디
        dic.Add(key2, val2);
        JSONStringValue key3 = new JSONStringValue("char_id");
        JSONStringValue val3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID); //Char_ID
        dic.Add(key3, val3);
        JSONStringValue key4 = new JSONStringValue("fishing_seq");
        JSONStringValue val4 = new JSONStringValue( SharedObject2.GetInstance().curFishSeq );
        dic.Add(key4, val4);

        JSONObjectCollection jsonColl = new JSONObjectCollection(dic);
        string packData = jsonColl.ToString();

        NetworkManager.GetInstance().SendPacket(packData);

        PacketData stPacket;
        stPacket.m_PackData = packData;
        stPacket.m_ReqID = "add_to_aquarium";
        stPacket.m_IsPackSend = true;
        SharedObject2.GetInstance().m_SendPacketList.Add(stPacket);
    }

    /// <summary>
    /// Sends "add_to_aquarium" for the fish held in AddToAquaFailFish rather than curFishSeq.
    /// </summary>
    public void SendFailFishToAquarium()
    {
        Dictionary<JSONStringValue, JSONValue> dic = new Dictionary<JSONStringValue, JSONValue>();

        JSONStringValue key = new JSONStringValue("category");
        JSONStringValue val = new JSONStringValue("Fnd"); //요청처리 주체
        dic.Add(key, val);
        JSONStringValue key2 = new JSONStringValue("req_id");
        // This req_id is the same one SendFishToAquarium uses, so entries in m_SendPacketList from
        // the two methods can be told apart only by their packet text.
        JSONStringValue val2 = new JSONStringValue("add_to_aquarium"); //요청처리 아이디
        dic.Add(key2, val2);
        JSONStringValue key3 = new JSONStringValue("char_id");
        JSONStringValue val3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID); //Char_ID
        dic.Add(key3, val3);
        JSONStringValue key4 = new JSONStringValue("fishing_seq");
        // AddToAquaFailFish must already hold the fishing sequence, because it is read here at
        // call time.
        JSONStringValue val4 = new JSONStringValue( SharedObject2.GetInstance().AddToAquaFailFish );
        dic.Add(key4, val4);

        JSONObjectCollection jsonColl = new JSONObjectCollection(dic);
        string packData = jsonColl.ToString();

        NetworkManager.GetInstance().SendPacket(packData);

        PacketData stPacket;
        stPacket.m_PackData = packData;
        stPacket.m_ReqID = "add_to_aquarium";
        stPacket.m_IsPackSend = true;
        SharedObject2.GetInstance().m_SendPacketList.Add(stPacket);
    }

    /// <summary>
    /// Requests a friend's aquarium list. targetname is sent as target_id, while clickAquaSeq is
    /// only stored in SharedObject2 and is never sent.
    /// </summary>
    public void SendFriendAquariumList(string targetname, string clickAquaSeq)
    {
        // The clicked aquarium sequence is saved before the request is built, so it is in place as
        // soon as the request is out. A later call replaces it.
        SharedObject2.GetInstance().m_FriendAquaSeqNum = clickAquaSeq;

        Dictionary<JSONStringValue, JSONValue> dic = new Dictionary<JSONStringValue, JSONValue>();
        JSONStringValue key = new JSONStringValue("category");
        JSONStringValue val = new JSONStringValue("Fnd"); //요청처리 주체
        dic.Add(key, val);

        JSONStringValue key2 = new JSONStringValue("req_id");
        JSONStringValue val2 = new JSONStringValue("friend_aquarium_list"); //요청처리 아이디
        dic.Add(key2, val2);

        JSONStringValue key3 = new JSONStringValue("char_id");
        JSONStringValue val3 = new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID); //Char_ID
        dic.Add(key3, val3);

        // target_id carries the caller's targetname string unchanged.
        JSONStringValue key4 = new JSONStringValue("target_id");
        JSONStringValue val4 = new JSONStringValue(targetname);
        dic.Add(key4, val4);

        JSONObjectCollection jsonColl = new JSONObjectCollection(dic);
        string packData = jsonColl.ToString();

        NetworkManager.GetInstance().SendPacket(packData);

        PacketData stPacket;
        stPacket.m_PackData = packData;
        stPacket.m_ReqID = "friend_aquarium_list";
        stPacket.m_IsPackSend = true;
        SharedObject2.GetInstance().m_SendPacketList.Add(stPacket);
    }
}
