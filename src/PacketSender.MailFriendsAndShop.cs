/*
 * Builds and sends the client's mail, friend, ranking and shop requests to the server, each public
 * method sending one request. Each method fills a dictionary of string key/value pairs that always
 * includes category "Fnd", a req_id and the char_id read from GameDataObject's m_sLastPlayID,
 * wraps it in a JSONObjectCollection and serializes it with ToString. That string goes to
 * NetworkManager.SendPacket, and then a PacketData record holding the same string and req_id is
 * appended to SharedObject2's m_SendPacketList. Several methods first write state to SharedObject2
 * (SendScene, m_LevUpShop, PackCountCheck, GlobalShopCtg), so it is already set when the packet
 * leaves.
 */
using JSONSharp.Collections;
using JSONSharp.Values;
using System.Collections.Generic;
using UnityEngine;
public partial class PacketSender : MonoBehaviour
{
    /// <summary>
    /// Requests cancelling the mail identified by seq, sent under mail_seq. For seq "17" the object
    /// holds category "Fnd", req_id "mail_cancel", the current char_id and mail_seq "17".
    /// </summary>
    public void SendMailCancel(string seq)
    {
        // char_id is read from the GameDataObject singleton at the moment of the call, so the
        // request carries whatever m_sLastPlayID holds then.
        var json = new Dictionary<JSONStringValue, JSONSharp.JSONValue>()
        {
            {new JSONStringValue("category"), new JSONStringValue("Fnd")},
            {new JSONStringValue("req_id"), new JSONStringValue("mail_cancel")},
            {new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)},
            {new JSONStringValue("mail_seq"), new JSONStringValue(seq)}
        };

        // The collection's ToString gives the text that is both sent and stored below, so the
        // record matches exactly what went out.
        var jsonobj = new JSONObjectCollection(json);


        string packData = jsonobj.ToString();
        NetworkManager.GetInstance().SendPacket(packData);

        // PacketData is declared without new and filled field by field, which compiles only for a
        // struct, and every one of its fields must be assigned before Add uses it. A field added
        // to PacketData has to be set here and in each method below.
        PacketData result;
        result.m_PackData = packData;
        // m_ReqID repeats the req_id literal from the dictionary; nothing ties the two together,
        // so both must change together.
        result.m_ReqID = "mail_cancel";
        // m_IsPackSend is set to true here, after the packet has already been handed to
        // SendPacket.
        result.m_IsPackSend = true;

        // The record is appended only after SendPacket returns, so if SendPacket throws, nothing
        // is added to m_SendPacketList.
        SharedObject2.GetInstance().m_SendPacketList.Add(result);
    }

    /// <summary>
    /// Same shape as SendMailCancel, but with req_id "mail_return"; seq again goes under mail_seq.
    /// </summary>
    public void SendMailReturn(string seq)
    {
        var json = new Dictionary<JSONStringValue, JSONSharp.JSONValue>()
        {
            {new JSONStringValue("category"), new JSONStringValue("Fnd")},
            {new JSONStringValue("req_id"), new JSONStringValue("mail_return")},
            {new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)},
            {new JSONStringValue("mail_seq"), new JSONStringValue(seq)}
        };


        var jsonobj = new JSONObjectCollection(json);

        string packData = jsonobj.ToString();
        NetworkManager.GetInstance().SendPacket(packData);

        PacketData result;
        result.m_PackData = packData;
        result.m_ReqID = "mail_return";
        result.m_IsPackSend = true;

        SharedObject2.GetInstance().m_SendPacketList.Add(result);

    }

    /// <summary>
    /// Requests earning the gift with req_id "mail_gift_earn". Unlike the two methods above, seq is
    /// sent under gift_seq rather than mail_seq.
    /// </summary>
    public void SendMailItemGet(string seq)
    {
        var json = new Dictionary<JSONStringValue, JSONSharp.JSONValue>()
        {
            {new JSONStringValue("category"), new JSONStringValue("Fnd")},
            {new JSONStringValue("req_id"), new JSONStringValue("mail_gift_earn")},
            {new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)},
            {new JSONStringValue("gift_seq"), new JSONStringValue(seq)}
        };


        var jsonobj = new JSONObjectCollection(json);


        string packData = jsonobj.ToString();
        NetworkManager.GetInstance().SendPacket(packData);

        PacketData result;
        result.m_PackData = packData;
        result.m_ReqID = "mail_gift_earn";
        result.m_IsPackSend = true;

        SharedObject2.GetInstance().m_SendPacketList.Add(result);

    }


    /// <summary>
    /// Sends a "follow_friend" request with f as target_id; the stored record uses the same req_id.
    /// </summary>
    public void AcceptFriend(string f)
    {
        var json = new Dictionary<JSONStringValue, JSONSharp.JSONValue>()
        {
            {new JSONStringValue("category"), new JSONStringValue("Fnd")},
            {new JSONStringValue("req_id"), new JSONStringValue("follow_friend")},
            {new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)},
            {new JSONStringValue("target_id"), new JSONStringValue(f)}
        };

        var jsonobj = new JSONObjectCollection(json);

        string packData = jsonobj.ToString();
        NetworkManager.GetInstance().SendPacket(packData);

        PacketData result;
        result.m_PackData = packData;
        result.m_ReqID = "follow_friend";
        result.m_IsPackSend = true;

        SharedObject2.GetInstance().m_SendPacketList.Add(result);
    }

    /// <summary>
    /// Only content (as contents) and target_id from the parameters go into the request, alongside
    /// the three common fields.
    /// </summary>
    public void SendMail(string target_id, string title, string content, string attach_item_seq, string req_gold)
    {
        var json = new Dictionary<JSONStringValue, JSONSharp.JSONValue>()
        {
            {new JSONStringValue("category"), new JSONStringValue("Fnd")},
            {new JSONStringValue("req_id"), new JSONStringValue("mail_note_send")},
            {new JSONStringValue("contents"), new JSONStringValue(content)},
            {new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)},
            {new JSONStringValue("target_id"), new JSONStringValue(target_id)}
        };

        var jsonobj = new JSONObjectCollection(json);


        string packData = jsonobj.ToString();
        NetworkManager.GetInstance().SendPacket(packData);

        PacketData result;
        result.m_PackData = packData;
        result.m_ReqID = "mail_note_send";
        result.m_IsPackSend = true;

        SharedObject2.GetInstance().m_SendPacketList.Add(result);

    }
    /// <summary>
    /// Requests the note list; the packet holds only category, req_id and char_id.
    /// </summary>
    public void SendMailNoteList()
    {
        var json = new Dictionary<JSONStringValue, JSONSharp.JSONValue>()
        {
            {new JSONStringValue("category"), new JSONStringValue("Fnd")},
            {new JSONStringValue("req_id"), new JSONStringValue("mail_note_list")},
            {new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)}
        };

        var jsonobj = new JSONObjectCollection(json);


        string packData = jsonobj.ToString();
        NetworkManager.GetInstance().SendPacket(packData);

        PacketData result;
        result.m_PackData = packData;
        result.m_ReqID = "mail_note_list";
        result.m_IsPackSend = true;

        SharedObject2.GetInstance().m_SendPacketList.Add(result);
    }
    /// <summary>
    /// Requests the gift list with the same three common fields as SendMailNoteList, differing only
    /// in req_id.
    /// </summary>
    public void SendMailGiftList()
    {
        var json = new Dictionary<JSONStringValue, JSONSharp.JSONValue>()
        {
            {new JSONStringValue("category"), new JSONStringValue("Fnd")},
            {new JSONStringValue("req_id"), new JSONStringValue("mail_gift_list")},
            {new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)}
        };

        var jsonobj = new JSONObjectCollection(json);


        string packData = jsonobj.ToString();
        NetworkManager.GetInstance().SendPacket(packData);

        PacketData result;
        result.m_PackData = packData;
        result.m_ReqID = "mail_gift_list";
        result.m_IsPackSend = true;

        SharedObject2.GetInstance().m_SendPacketList.Add(result);
    }
    /// <summary>
    /// fish_seq is turned into text by string concatenation, so 42 is sent as "42", and
    /// immediate_yn is always "N".
    /// </summary>
    public void SendFriendAquaCasting(int fish_seq)
    {
        var json = new Dictionary<JSONStringValue, JSONSharp.JSONValue>()
        {
            {new JSONStringValue("category"), new JSONStringValue("Fnd")},
            {new JSONStringValue("req_id"), new JSONStringValue("friend_aquarium_casting")},
            {new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)},
            {new JSONStringValue("base_fishing_seq"), new JSONStringValue("" + fish_seq)},
            {new JSONStringValue("immediate_yn"), new JSONStringValue("N")}
        };

        var jsonobj = new JSONObjectCollection(json);


        string packData = jsonobj.ToString();
        NetworkManager.GetInstance().SendPacket(packData);

        PacketData result;
        result.m_PackData = packData;
        result.m_ReqID = "friend_aquarium_casting";
        result.m_IsPackSend = true;

        SharedObject2.GetInstance().m_SendPacketList.Add(result);


    }

    /// <summary>
    /// term is fixed to "week"; page is passed through as a string unchanged, so any paging
    /// arithmetic happens in the caller.
    /// </summary>
    public void SendRankingPrev(string page)
    {
        var json = new Dictionary<JSONStringValue, JSONSharp.JSONValue>()
        {
            {new JSONStringValue("category"), new JSONStringValue("Fnd")},
            {new JSONStringValue("req_id"), new JSONStringValue("ranking_prev")},
            {new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)},
            {new JSONStringValue("term"), new JSONStringValue("week")},
            {new JSONStringValue("page"), new JSONStringValue(page)}
        };

        var jsonobj = new JSONObjectCollection(json);


        string packData = jsonobj.ToString();
        NetworkManager.GetInstance().SendPacket(packData);

        PacketData result;
        result.m_PackData = packData;
        result.m_ReqID = "ranking_prev";
        result.m_IsPackSend = true;

        SharedObject2.GetInstance().m_SendPacketList.Add(result);

    }


    /// <summary>
    /// Stores scene in SharedObject2.SendScene before sending, so it is already set by the time the
    /// request goes out.
    /// </summary>
    public void SendFriendList(eScene scene, string flag, string keyword, string page)
    {
        SharedObject2.GetInstance().SendScene = scene;
        Dictionary<JSONStringValue, JSONSharp.JSONValue> json;
        // Ordinal string equality: only exactly "S" adds the keyword field, while "s" or any other
        // flag takes the else branch and keyword is ignored.
        if (flag == "S")
        {

            json = new Dictionary<JSONStringValue, JSONSharp.JSONValue>()
            {
                {new JSONStringValue("category"), new JSONStringValue("Fnd")},
                {new JSONStringValue("req_id"), new JSONStringValue("friend_list")},
                {new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)},
                {new JSONStringValue("flag"), new JSONStringValue(flag)},
                {new JSONStringValue("page"), new JSONStringValue(page)},
                {new JSONStringValue("keyword"), new JSONStringValue(keyword)}
            };
        }
        else
        {
            // Without "S", the request carries flag and page but no keyword entry.
            json = new Dictionary<JSONStringValue, JSONSharp.JSONValue>()
            {
                {new JSONStringValue("category"), new JSONStringValue("Fnd")},
                {new JSONStringValue("req_id"), new JSONStringValue("friend_list")},
                {new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)},
                {new JSONStringValue("flag"), new JSONStringValue(flag)},
                {new JSONStringValue("page"), new JSONStringValue(page)}
            };
        }

        var jsonobj = new JSONObjectCollection(json);

        string packData = jsonobj.ToString();
        NetworkManager.GetInstance().SendPacket(packData);

        PacketData result;
        result.m_PackData = packData;
        result.m_ReqID = "friend_list";
        result.m_IsPackSend = true;

        SharedObject2.GetInstance().m_SendPacketList.Add(result);

    }
    /// <summary>
    /// Requests buying prod_id; levelupshop is sent as "Y" when true and "N" when false under
    /// prod_lvl_up.
    /// </summary>
    public void SendShopBuyItem(string prod_id, bool levelupshop)
    {
        var json = new Dictionary<JSONStringValue, JSONSharp.JSONValue>()
    {
        {new JSONStringValue("category"), new JSONStringValue("Fnd")},
        {new JSONStringValue("req_id"), new JSONStringValue("prod_pruchase")},
        {new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)},
        {new JSONStringValue("prod_id"), new JSONStringValue(prod_id)},
        {new JSONStringValue("prod_lvl_up"), new JSONStringValue(levelupshop ? "Y" : "N")},
    };

        // The req_id text here and in m_ReqID below must stay identical, since both are set from
        // separate literals.
        var jsonobj = new JSONObjectCollection(json);

        string packData = jsonobj.ToString();
        NetworkManager.GetInstance().SendPacket(packData);

        PacketData result;
        result.m_PackData = packData;
        result.m_ReqID = "prod_pruchase";
        result.m_IsPackSend = true;

        SharedObject2.GetInstance().m_SendPacketList.Add(result);


    }

    /// <summary>
    /// Requests selling the catch identified by seq, sent under fishing_seq.
    /// </summary>
    public void SendSellFish(string seq)
    {
        var json = new Dictionary<JSONStringValue, JSONSharp.JSONValue>()
    {
        {new JSONStringValue("category"), new JSONStringValue("Fnd")},
        {new JSONStringValue("req_id"), new JSONStringValue("sell_fish")},
        {new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)},
        {new JSONStringValue("fishing_seq"), new JSONStringValue(seq)}
    };

        var jsonobj = new JSONObjectCollection(json);

        string packData = jsonobj.ToString();
        NetworkManager.GetInstance().SendPacket(packData);

        PacketData result;
        result.m_PackData = packData;
        result.m_ReqID = "sell_fish";
        result.m_IsPackSend = true;

        SharedObject2.GetInstance().m_SendPacketList.Add(result);


    }
    /// <summary>
    /// Sends the same "prod_list" request as SendShopInfo, but with shop_ctg fixed to "A" and an
    /// extra region field.
    /// </summary>
    public void SendAutoBaitShop(string region, eScene sendScene)
    {
        Dictionary<JSONStringValue, JSONSharp.JSONValue> json;


        // SendScene and m_LevUpShop are written before the packet goes out; m_LevUpShop is always
        // reset to false here, whatever it held before.
        SharedObject2.GetInstance().SendScene = sendScene;
        SharedObject2.GetInstance().m_LevUpShop = false;


        // all_yn is always "N"; region is passed as given.
        json = new Dictionary<JSONStringValue, JSONSharp.JSONValue>()
            {
                {new JSONStringValue("category"), new JSONStringValue("Fnd")},
                {new JSONStringValue("req_id"), new JSONStringValue("prod_list")},
                {new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)},
                {new JSONStringValue("all_yn"), new JSONStringValue("N")},
                {new JSONStringValue("shop_ctg"), new JSONStringValue("A")},
                {new JSONStringValue("region"), new JSONStringValue(region)}
                
            };


        var jsonobj = new JSONObjectCollection(json);

        string packData = jsonobj.ToString();
        NetworkManager.GetInstance().SendPacket(packData);

        PacketData result;
        result.m_PackData = packData;
        result.m_ReqID = "prod_list";
        result.m_IsPackSend = true;

        SharedObject2.GetInstance().m_SendPacketList.Add(result);

    }

    /// <summary>
    /// PackCountCheck is stored in SharedObject2 before the request is sent, so the stored flag
    /// belongs to this prod_id request.
    /// </summary>
    public void SendShopItemInfo(string prod_id, bool PackCountCheck)
    {
        SharedObject2.GetInstance().PackCountCheck = PackCountCheck;


        // Here prod_id comes before char_id; the request still carries the same three common
        // fields as the others.
        var json = new Dictionary<JSONStringValue, JSONSharp.JSONValue>()
        {
            {new JSONStringValue("category"), new JSONStringValue("Fnd")},
            {new JSONStringValue("req_id"), new JSONStringValue("prod_item_info")},
            {new JSONStringValue("prod_id"), new JSONStringValue(prod_id)},
            {new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)}
        };

        var jsonobj = new JSONObjectCollection(json);

        string packData = jsonobj.ToString();
        NetworkManager.GetInstance().SendPacket(packData);

        PacketData result;
        result.m_PackData = packData;
        result.m_ReqID = "prod_item_info";
        result.m_IsPackSend = true;

        SharedObject2.GetInstance().m_SendPacketList.Add(result);

    }
    /// <summary>
    /// Lists shop products for numeric category ctg, with req_id "prod_list" shared with
    /// SendAutoBaitShop, so both are recorded under the same m_ReqID.
    /// </summary>
    public void SendShopInfo(int ctg, eScene sendScene)
    {
        // GlobalShopCtg keeps the category as text; for ctg 5 it becomes "5", the same text "" +
        // ctg produces for shop_ctg below.
        SharedObject2.GetInstance().GlobalShopCtg = ctg.ToString();

        Dictionary<JSONStringValue, JSONSharp.JSONValue> json;


        // Like SendAutoBaitShop, this records the scene and clears m_LevUpShop before sending.
        SharedObject2.GetInstance().SendScene = sendScene;
        SharedObject2.GetInstance().m_LevUpShop = false;

        // No region field is sent here; all_yn is always "N" and shop_ctg is the decimal text of
        // ctg.
        json = new Dictionary<JSONStringValue, JSONSharp.JSONValue>()
        {
            {new JSONStringValue("category"), new JSONStringValue("Fnd")},
            {new JSONStringValue("req_id"), new JSONStringValue("prod_list")},
            {new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID)},
            {new JSONStringValue("all_yn"), new JSONStringValue("N")},
            {new JSONStringValue("shop_ctg"), new JSONStringValue("" + ctg)}
        };

        var jsonobj = new JSONObjectCollection(json);

        string packData = jsonobj.ToString();
        NetworkManager.GetInstance().SendPacket(packData);

        PacketData result;
        result.m_PackData = packData;
        result.m_ReqID = "prod_list";
        result.m_IsPackSend = true;

        // As in every method here, the record is added after SendPacket, holding the serialized
        // string and "prod_list".
        SharedObject2.GetInstance().m_SendPacketList.Add(result);

    }
}
