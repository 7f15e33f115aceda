/*
 * Builds JSON request packets for a game server and sends each through
 * NetworkManager.GetInstance().SendPacket. Every public method fills a dictionary keyed by
 * JSONStringValue that always holds category "Fnd" and a req_id naming the request, then turns it
 * into a string with JSONObjectCollection.ToString. The non-purchase methods then store that same
 * string in a PacketData with a matching m_ReqID and m_IsPackSend set true, and append it to
 * SharedObject2's m_SendPacketList; the iap_ready and iap_done methods skip this step. Most
 * requests carry the current character from GameDataObject.m_sLastPlayID, and several read or
 * write SharedObject2 fields (purchase_id, currentIapId, SendScene, g_CollectionID) that other
 * code shares.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using JSONSharp;
using JSONSharp.Collections;
using JSONSharp.Values;

public partial class PacketSender : MonoBehaviour
{
 
  
    float m_TestTime;

    /// <summary>
    /// Requests the "iap_list" for one store. It is the only request here without a char_id, so it
    /// does not depend on GameDataObject having a character selected.
    /// </summary>
    public void SendInAppCash( string store )
    {
       

        var jsonObject = new Dictionary<JSONStringValue, JSONValue>
                              {
                                  {new JSONStringValue("category"), new JSONStringValue("Fnd")},
                                { new JSONStringValue("req_id"), new JSONStringValue("iap_list")},
                                { new JSONStringValue("store"), new JSONStringValue(store)}
                             
                              };

        // The serialized string is built once and used twice: it is sent as is, and the same text
        // is kept in the PacketData record below.
        var item = new JSONObjectCollection(jsonObject);
        var packet = item.ToString();
        // The send happens before the record is added to m_SendPacketList, so the list only holds
        // packets that have already been handed to NetworkManager.
        NetworkManager.GetInstance().SendPacket(packet);

        var unit = new PacketData();
        unit.m_PackData = packet;
        // m_ReqID repeats the req_id value written into the JSON. Keep both strings identical when
        // changing either one, because code that reads the list sees only m_ReqID and m_PackData.
        unit.m_ReqID = "iap_list";
        unit.m_IsPackSend = true;

        SharedObject2.GetInstance().m_SendPacketList.Add(unit);

    }

    /// <summary>
    /// Asks for a super raid reward. Nothing is sent or recorded when the sequence number is empty
    /// or null.
    /// </summary>
    public void SendRaidReward(string superRaidSeqNum)
    {
        var jsonObject = new Dictionary<JSONStringValue, JSONValue>();

        // Logs the raw argument before the guards run, so even rejected calls show up in the log.
        Debug.Log(superRaidSeqNum);
        // The empty check runs first; a null argument fails this comparison and is caught by the
        // next check. Either early return drops the dictionary built above.
        if(superRaidSeqNum == string.Empty)
        {
            return;
        }

        if(superRaidSeqNum == null)
        {
            return;
        }

        // The sequence number is passed through as a string with no parsing, so any non-empty text
        // is sent.
        jsonObject.Add(new JSONStringValue("super_raid_seq"), new JSONStringValue(superRaidSeqNum));
        jsonObject.Add(new JSONStringValue("req_id"), new JSONStringValue("super_raid_reward"));

        /*char_Id*/
        jsonObject.Add(new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID));
        // Keys are added in a different order than in the other methods. For a JSON object only
        // the key set matters.
        jsonObject.Add(new JSONStringValue("category"), new JSONStringValue("Fnd"));



        var item = new JSONObjectCollection(jsonObject);

        var packet = item.ToString();
        NetworkManager.GetInstance().SendPacket(packet);

        var unit = new PacketData();
        unit.m_PackData = packet;
        unit.m_ReqID = "super_raid_reward";
        unit.m_IsPackSend = true;

        // Recorded under "super_raid_reward", matching the req_id added above.
        SharedObject2.GetInstance().m_SendPacketList.Add(unit);
    }

    /// <summary>
    /// Sends "iap_ready" for a store and product before a purchase. The packet is not added to
    /// m_SendPacketList.
    /// </summary>
    public void SendPurchaseReady(string store, string productID)
    {
        Debug.Log("***DEV SendPurchaseReady( store" + store + ", productID:" + productID + " ) id:iap_ready");

        var jsonObject = new Dictionary<JSONStringValue, JSONValue>
                              {
                                { new JSONStringValue("category"), new JSONStringValue("Fnd")},
                                { new JSONStringValue("req_id"), new JSONStringValue("iap_ready")},
                                { new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)},
                                { new JSONStringValue("store"), new JSONStringValue(store)},
                                {new JSONStringValue("iap_id"), new JSONStringValue(productID)}
                             
                              };

        var item = new JSONObjectCollection(jsonObject);
        var packet = item.ToString();
        NetworkManager.GetInstance().SendPacket(packet);

        // Runs after SendPacket. It leaves the product id in SharedObject2.currentIapId for code
        // outside this method to read.
        SharedObject2.GetInstance().currentIapId = productID;

    }


    /// <summary>
    /// Reports a finished iOS purchase as "iap_done", with the transaction id and receipt text.
    /// Like the other purchase methods, it does not record the packet.
    /// </summary>
    public void SendPurchaseDoneiOS(string store, string tid, string receipt)
    {

        
        var jsonObject = new Dictionary<JSONStringValue, JSONValue>
                              {
                                { new JSONStringValue("category"), new JSONStringValue("Fnd")},
                                { new JSONStringValue("req_id"), new JSONStringValue("iap_done")},
                                { new JSONStringValue("purchase_id"), new JSONStringValue(SharedObject2.GetInstance().purchase_id)},
                                 { new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)},
                                { new JSONStringValue("tid"), new JSONStringValue(tid)},
                                { new JSONStringValue("store"), new JSONStringValue(store)},
                                { new JSONStringValue("receipt"), new JSONStringValue(receipt)}
                             
                              };

        var item = new JSONObjectCollection(jsonObject);
        var packet = item.ToString();
        NetworkManager.GetInstance().SendPacket(packet);

    }


    /// <summary>
    /// Also sends req_id "iap_done", like the two platform done methods. The request differs only
    /// in its extra keys: orderID goes out under "tid", and the store's purchase fields are passed
    /// through under their own names.
    /// </summary>
    public void SendAlreadyPurchase( string store, string orderID, string packageName,  string productId,  string purchaseTime,  string purchaseState,  string developerPayload,  string purchaseToken)
    {
        var jsonObject = new Dictionary<JSONStringValue, JSONValue>
                              {
                                { new JSONStringValue("category"), new JSONStringValue("Fnd")},
                                { new JSONStringValue("req_id"), new JSONStringValue("iap_done")},
                                { new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)},
                                {new JSONStringValue("purchase_id"), new JSONStringValue(SharedObject2.GetInstance().purchase_id)},
                                { new JSONStringValue("store"), new JSONStringValue(store)},
                                { new JSONStringValue("tid"), new JSONStringValue(orderID)},
                                { new JSONStringValue("packageName"), new JSONStringValue(packageName)},
                                { new JSONStringValue("productId"), new JSONStringValue(productId)},
                                { new JSONStringValue("purchaseTime"), new JSONStringValue(purchaseTime)},
                                { new JSONStringValue("purchaseState"), new JSONStringValue(purchaseState)},
                                { new JSONStringValue("developerPayload"), new JSONStringValue(developerPayload)},
                                { new JSONStringValue("purchaseToken"), new JSONStringValue(purchaseToken)}
                             
                              };

        var item = new JSONObjectCollection(jsonObject);
        var packet = item.ToString();
        NetworkManager.GetInstance().SendPacket(packet);
    }




    /// <summary>
    /// Reports a finished Android purchase as "iap_done". It adds the signature and sends
    /// purchaseData under the same "receipt" key the iOS method uses.
    /// </summary>
    public void SendPurchaseDoneAndroid(string store, string tid, string purchaseData, string signature)
    {
        Debug.Log("DEV ***SendPurchaseDoneAndroid(store:" + store + ", tid:" + tid + ")");

        var jsonObject = new Dictionary<JSONStringValue, JSONValue>();
        // The numbered log lines mark how far the packet build got, so a failure can be located
        // between two numbers.
        Debug.Log("DEV ***SendPurchaseDoneAndroid 111");
        jsonObject.Add(new JSONStringValue("category"), new JSONStringValue("Fnd"));
        Debug.Log("DEV ***SendPurchaseDoneAndroid 222");
        jsonObject.Add(new JSONStringValue("req_id"), new JSONStringValue("iap_done"));
        Debug.Log("DEV ***SendPurchaseDoneAndroid 333 GameDataObject.GetInstance().m_sLastPlayID:" + GameDataObject.GetInstance().m_sLastPlayID);
        jsonObject.Add(new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID));
        Debug.Log("DEV ***SendPurchaseDoneAndroid 444 SharedObject2.GetInstance().purchase_id:" + SharedObject2.GetInstance().purchase_id);
        jsonObject.Add(new JSONStringValue("purchase_id"), new JSONStringValue(SharedObject2.GetInstance().purchase_id));
        Debug.Log("DEV ***SendPurchaseDoneAndroid 555 tid:" + tid);
        jsonObject.Add(new JSONStringValue("tid"), new JSONStringValue(tid));
        Debug.Log("DEV ***SendPurchaseDoneAndroid 666 store:" + store);
        jsonObject.Add(new JSONStringValue("store"), new JSONStringValue(store));
        Debug.Log("DEV ***SendPurchaseDoneAndroid 777 purchaseData");
        // purchaseData goes in as one string value. The rewrite below changes how it appears in
        // the sent text.
        jsonObject.Add(new JSONStringValue("receipt"), new JSONStringValue(purchaseData));
        Debug.Log("DEV ***SendPurchaseDoneAndroid 888 signature");
        // The signature is the only key this method adds beyond the iOS request.
        jsonObject.Add(new JSONStringValue("signature"), new JSONStringValue(signature));


        Debug.Log("DEV ***SendPurchaseDoneAndroid 999");

        var item = new JSONObjectCollection(jsonObject);
        var packet = item.ToString();
        Debug.Log ("DEV ***SendPurchaseDoneAndroid 10 data");
        // Rewrites the whole packet text after serialization. It removes every backslash, then
        // replaces "{ with { and }" with }. If the serializer escapes quotes, a receipt such as
        // "receipt":"{\"a\":1}" becomes "receipt":{"a":1}, a nested object instead of a string.
        // Every value is affected, so a backslash or a quote next to a brace in any field,
        // including the signature, is changed too.
        packet = packet.Replace("\\", string.Empty).Replace("\"{", "{").Replace ("}\"", "}");
        Debug.Log ("DEV ***SendPurchaseDoneAndroid 11 replace data");

        // The rewritten text is sent, not the output of ToString.
        NetworkManager.GetInstance().SendPacket(packet);
        Debug.Log("DEV ***SendPurchaseDoneAndroid END");
    }

    /// <summary>
    /// Opens a treasure tied to a fishing sequence; the seq argument is sent as "fishing_seq".
    /// </summary>
    public void SendTreasureOpen( string seq)
    {
        var jsonObject = new Dictionary<JSONStringValue, JSONValue>
                              {
                                  {new JSONStringValue("category"), new JSONStringValue("Fnd")},
                                { new JSONStringValue("req_id"), new JSONStringValue("open_treasure")},
                                 { new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)},
                                { new JSONStringValue("fishing_seq"), new JSONStringValue(seq)}
                             
                              };

        var item = new JSONObjectCollection(jsonObject);
        var packet = item.ToString();
        NetworkManager.GetInstance().SendPacket(packet);

        var unit = new PacketData();
        unit.m_PackData = packet;
        unit.m_ReqID = "open_treasure";
        unit.m_IsPackSend = true;

        // Recorded under "open_treasure".
        SharedObject2.GetInstance().m_SendPacketList.Add(unit);
    }


    /// <summary>
    /// Requests one collection's status, with an extra need_info value. Before building the packet,
    /// it stores the calling scene in SharedObject2.SendScene.
    /// </summary>
    public void SendFishCollectionInStage(string id, string needInfo, eScene sendScene)
    {

        var jsonObject = new Dictionary<JSONStringValue, JSONValue>();

        // Written before SendPacket is called, so the scene is already in shared state by the time
        // the request leaves.
        SharedObject2.GetInstance().SendScene = sendScene;

        jsonObject.Add(new JSONStringValue("category"), new JSONStringValue("Fnd"));
        jsonObject.Add(new JSONStringValue("req_id"), new JSONStringValue("collection_status"));
        jsonObject.Add(new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID));
        jsonObject.Add(new JSONStringValue("collection_id"), new JSONStringValue(id));
        // need_info is the only key that separates this request from the one built by
        // SendFishCollection.
        jsonObject.Add(new JSONStringValue("need_info"), new JSONStringValue(needInfo));

        var item = new JSONObjectCollection(jsonObject);
        var packet = item.ToString();
        NetworkManager.GetInstance().SendPacket(packet);

        var unit = new PacketData();
        unit.m_PackData = packet;
        // Uses the same m_ReqID as SendFishCollection, so records from the two methods can only be
        // told apart by their m_PackData text.
        unit.m_ReqID = "collection_status";
        unit.m_IsPackSend = true;

        SharedObject2.GetInstance().m_SendPacketList.Add(unit);
    }

    /// <summary>
    /// Requests a collection's status without need_info. It stores the collection id in
    /// SharedObject2.g_CollectionID instead of a scene.
    /// </summary>
    public void SendFishCollection(string id)
    {
        var jsonObject = new Dictionary<JSONStringValue, JSONValue>();

        // Set before the send. Another call overwrites it, so it only holds the most recent id
        // requested.
        SharedObject2.GetInstance().g_CollectionID = id;

        jsonObject.Add(new JSONStringValue("category"), new JSONStringValue("Fnd"));
        jsonObject.Add(new JSONStringValue("req_id"), new JSONStringValue("collection_status"));
        jsonObject.Add(new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID));
        jsonObject.Add(new JSONStringValue("collection_id"), new JSONStringValue(id));

        var item = new JSONObjectCollection(jsonObject);
        var packet = item.ToString();
        NetworkManager.GetInstance().SendPacket(packet);

        var unit = new PacketData();
        unit.m_PackData = packet;
        unit.m_ReqID = "collection_status";
        unit.m_IsPackSend = true;

        SharedObject2.GetInstance().m_SendPacketList.Add(unit);
    }

    /// <summary>
    /// Asks for the full "collection_list". The character id is its only parameter.
    /// </summary>
    public void SendIndexBook()
    {
        var jsonObject = new Dictionary<JSONStringValue, JSONValue>
                              {
                                  {new JSONStringValue("category"), new JSONStringValue("Fnd")},
                                { new JSONStringValue("req_id"), new JSONStringValue("collection_list")},
                                 { new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)}
                             
                              };

        var item = new JSONObjectCollection(jsonObject);
        var packet = item.ToString();
        NetworkManager.GetInstance().SendPacket(packet);


        var unit = new PacketData();
        unit.m_PackData = packet;
        unit.m_ReqID = "collection_list";
        unit.m_IsPackSend = true;

        // Recorded under "collection_list".
        SharedObject2.GetInstance().m_SendPacketList.Add(unit);
    }


    /// <summary>
    /// Sends an enchant request for an owned item, identified by its issue sequence, as
    /// "myitem_enchant".
    /// </summary>
    public void SendEnchantGo(string seq)
    {
        var jsonObject = new Dictionary<JSONStringValue, JSONValue>
                              {
                                  {new JSONStringValue("category"), new JSONStringValue("Fnd")},
                                { new JSONStringValue("req_id"), new JSONStringValue("myitem_enchant")},
                                 { new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)},
                                {new JSONStringValue("issue_seq"), new JSONStringValue(seq)}
                             
                              };

        var item = new JSONObjectCollection(jsonObject);
        var packet = item.ToString();
        // The body has the same shape as SendEnchantCost; only req_id differs.
        NetworkManager.GetInstance().SendPacket(packet);

        var unit = new PacketData();
        unit.m_PackData = packet;
        unit.m_ReqID = "myitem_enchant";
        unit.m_IsPackSend = true;

        // Recorded under "myitem_enchant", matching the packet.
        SharedObject2.GetInstance().m_SendPacketList.Add(unit);
    }


    /// <summary>
    /// Requests the enchant cost for the same item key ("issue_seq") that SendEnchantGo uses, under
    /// req_id "myitem_enchant_cost".
    /// </summary>
    public void SendEnchantCost(string seq  )
    {
        var jsonObject = new Dictionary<JSONStringValue, JSONValue>
                              {
                                  {new JSONStringValue("category"), new JSONStringValue("Fnd")},
                                { new JSONStringValue("req_id"), new JSONStringValue("myitem_enchant_cost")},
                                 { new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)},
                                {new JSONStringValue("issue_seq"), new JSONStringValue(seq)}
                             
                              };

        var item = new JSONObjectCollection(jsonObject);
        var packet = item.ToString();
        NetworkManager.GetInstance().SendPacket(packet);

        var unit = new PacketData();
        unit.m_PackData = packet;
        unit.m_ReqID = "myitem_enchant_cost";
        unit.m_IsPackSend = true;

        // Recorded under "myitem_enchant_cost".
        SharedObject2.GetInstance().m_SendPacketList.Add(unit);
    }


    /// <summary>
    /// Marks a mail note as read. The note is identified by "note_seq".
    /// </summary>
    public void SendMailRead(string seq)
    {
        var jsonObject = new Dictionary<JSONStringValue, JSONValue>
                              {
                                  {new JSONStringValue("category"), new JSONStringValue("Fnd")},
                                { new JSONStringValue("req_id"), new JSONStringValue("mail_note_read")},
                                 { new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)},
                                {new JSONStringValue("note_seq"), new JSONStringValue(seq)}
                             
                              };

        var item = new JSONObjectCollection(jsonObject);
        var packet = item.ToString();
        NetworkManager.GetInstance().SendPacket(packet);

        var unit = new PacketData();
        unit.m_PackData = packet;
        unit.m_ReqID = "mail_note_read";
        unit.m_IsPackSend = true;

        // Recorded under "mail_note_read".
        SharedObject2.GetInstance().m_SendPacketList.Add(unit);
    }

    /// <summary>
    /// Deletes a mail note by "note_seq". The body has the same shape as SendMailRead, with only
    /// req_id differing.
    /// </summary>
    public void SendMailDelete(string seq)
    {
        var jsonObject = new Dictionary<JSONStringValue, JSONValue>
                              {
                                  {new JSONStringValue("category"), new JSONStringValue("Fnd")},
                                { new JSONStringValue("req_id"), new JSONStringValue("mail_note_delete")},
                                 { new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)},
                                {new JSONStringValue("note_seq"), new JSONStringValue(seq)}
                             
                              };

        var item = new JSONObjectCollection(jsonObject);
        var packet = item.ToString();
        NetworkManager.GetInstance().SendPacket(packet);

        var unit = new PacketData();
        unit.m_PackData = packet;
        unit.m_ReqID = "mail_note_delete";
        unit.m_IsPackSend = true;

        // Recorded under "mail_note_delete", matching the req_id in the packet.
        SharedObject2.GetInstance().m_SendPacketList.Add(unit);
    }
}
