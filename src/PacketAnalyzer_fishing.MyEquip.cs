/*
 * Copies the player's equipped rod, float (bob) and cosmetic items (hair, top, pants, accessory)
 * from a server equip message into equipSelectInfo, cosSelectInfo and the ItemCount singleton,
 * then refreshes the screen named by SharedObject2.SendScene. RecvMyEquipOK parses a JSON string
 * first. RecvMyEquipCommendOK receives an already built EquipInfo_p and runs the same steps,
 * except that it copies no synth levels. In both, the casting-OK scene either asks for equip
 * supply info or starts the casting effects, and then returns early. A raised casting-fail flag
 * also returns early and is cleared. Otherwise the rod, hair, top and pants IDs are written to
 * SharedObject2 and SetParts is raised.
 */
using UnityEngine;

public partial class PacketAnalyzer_fishing : MonoBehaviour
{
    /// <summary>
    /// Handles the JSON form of the equip message. LitJson's JsonMapper throws on text it cannot
    /// parse, so a malformed packet stops the method before any field is copied. Every value is
    /// then read through info.equip_info.
    /// </summary>
    private void RecvMyEquipOK(string newpacket)
    {
        Debug.Log("*** RecvMyEquipOK( string newpacket ).newpacket:" + newpacket);

        EquipInfoOK info = LitJson.JsonMapper.ToObject<EquipInfoOK>(newpacket);
        // Durability is stored twice: once in the selection objects and once in ItemCount, where
        // each Count holds the current durability and each MaxCount the maximum. For example,
        // rod_dur 80 and rod_max_dur 100 give mRodDur and RodCount 80, and mRodMaxDur and
        // RodMaxCount 100.
        ItemCount Item = ItemCount.GetInstance();

        equipSelectInfo.mRodID = info.equip_info.rod_id;
        equipSelectInfo.mRodSeq = info.equip_info.rod_seq;
        equipSelectInfo.mRodDur = info.equip_info.rod_dur;
        equipSelectInfo.mRodMaxDur = info.equip_info.rod_max_dur;
        equipSelectInfo.m_RodGrade = info.equip_info.rod_grade;
        equipSelectInfo.RodEnchantLv = info.equip_info.rod_enchant_lvl;
        equipSelectInfo.m_RodMaxGrowth = info.equip_info.rod_max_growth;
        equipSelectInfo.m_RodGrowOrEnch = info.equip_info.rod_grow_or_ench;
        Item.RodCount = info.equip_info.rod_dur;
        Item.RodMaxCount = info.equip_info.rod_max_dur;
        // The float slot takes its values from the bob_* fields, and mFloatName receives the bob
        // ID rather than a display name.
        equipSelectInfo.mFloatName = info.equip_info.bob_id;
        equipSelectInfo.mFloatSeq = info.equip_info.bob_seq;
        equipSelectInfo.mFloatDur = info.equip_info.bob_dur;
        equipSelectInfo.mFloatMaxDur = info.equip_info.bob_max_dur;
        equipSelectInfo.m_FloatGreade = info.equip_info.bob_grade;
        equipSelectInfo.FloatEnchantLv = info.equip_info.bob_enchant_lvl;
        equipSelectInfo.m_FloatMaxGrowth = info.equip_info.bob_max_growth;
        equipSelectInfo.m_FloatGrowOrEnch = info.equip_info.bob_grow_or_ench;
        Item.FloatCount = info.equip_info.bob_dur;
        Item.FloatMaxCount = info.equip_info.bob_max_dur;
        // Synth levels for rod and float are copied only in this handler; RecvMyEquipCommendOK
        // leaves them unchanged.
        equipSelectInfo.m_RodSynthLv = info.equip_info.rod_synth_lvl;
        equipSelectInfo.m_FloatSynthLv = info.equip_info.bob_synth_lvl;

        // Cosmetic slots follow the same pattern as the rod and float: ID, sequence, durability,
        // grade, enchant level and growth values go into cosSelectInfo, and durability is mirrored
        // into ItemCount.
        cosSelectInfo.mHairName = info.equip_info.hair_id;
        cosSelectInfo.mHairSeq = info.equip_info.hair_seq;
        cosSelectInfo.mHairDur = info.equip_info.hair_dur;
        cosSelectInfo.mHairMaxDur = info.equip_info.hair_max_dur;
        cosSelectInfo.m_HairGrade = info.equip_info.hair_grade;
        cosSelectInfo.HairEnchantLv = info.equip_info.hair_enchant_lvl;
        cosSelectInfo.m_HairGrowOrEnch = info.equip_info.hair_grow_or_ench;
        cosSelectInfo.m_HairGrowth = info.equip_info.hair_growth;
        cosSelectInfo.m_HairMaxGrow = info.equip_info.hair_max_growth;
        Item.HairCount = info.equip_info.hair_dur;
        Item.HairMaxCount = info.equip_info.hair_max_dur;

        cosSelectInfo.mUpperName = info.equip_info.top_id;
        cosSelectInfo.mUpperSeq = info.equip_info.top_seq;
        cosSelectInfo.mUpperDur = info.equip_info.top_dur;
        cosSelectInfo.mUpperMaxDur = info.equip_info.top_max_dur;
        cosSelectInfo.m_UpperGrade = info.equip_info.top_grade;
        cosSelectInfo.UpperEnchantLv = info.equip_info.top_enchant_lvl;
        cosSelectInfo.m_UpperGrowth = info.equip_info.top_growth;
        cosSelectInfo.m_UpperGrowOrEnch = info.equip_info.top_grow_or_ench;
        cosSelectInfo.m_UpperMaxGrow = info.equip_info.top_max_growth;
        Item.UpperCount = info.equip_info.top_dur;
        Item.UpperMaxCount = info.equip_info.top_max_dur;

        cosSelectInfo.mPantsName = info.equip_info.pants_id;
        cosSelectInfo.mPantsSeq = info.equip_info.pants_seq;
        cosSelectInfo.mPantsDur = info.equip_info.pants_dur;
        cosSelectInfo.mPantsMaxDur = info.equip_info.pants_max_dur;
        cosSelectInfo.m_PantsGrade = info.equip_info.pants_grade;
        cosSelectInfo.PantsEnchantLv = info.equip_info.pants_enchant_lvl;
        cosSelectInfo.m_PantsGrowth = info.equip_info.pants_growth;
        cosSelectInfo.m_PantsGrowOrEnch = info.equip_info.pants_grow_or_ench;
        cosSelectInfo.m_PantsMaxGrowth = info.equip_info.pants_max_growth;
        Item.PantsCount = info.equip_info.pants_dur;
        Item.PantsMaxCount = info.equip_info.pants_max_dur;

        // The accessory copies no enchant level, unlike hair, top and pants.
        cosSelectInfo.mAccessoryName = info.equip_info.accessory_id;
        cosSelectInfo.mAccessorySeq = info.equip_info.accessory_seq;
        cosSelectInfo.mAccessoryDur = info.equip_info.accessory_dur;
        cosSelectInfo.mAccessoryMaxDur = info.equip_info.accessory_max_dur;
        cosSelectInfo.m_AccessoryGrade = info.equip_info.accessory_grade;
        cosSelectInfo.m_AccessoryGrowth = info.equip_info.accessory_growth;
        cosSelectInfo.m_AccessoryGrowOrEnch = info.equip_info.accessory_grow_or_ench;
        cosSelectInfo.m_AccessoryMaxGrow = info.equip_info.accessory_max_growth;
        Item.AccessoryCount = info.equip_info.accessory_dur;
        Item.AccessoryMaxCount = info.equip_info.accessory_max_dur;

        // The scene checks are separate if statements rather than else-if, and each one reads
        // SendScene again. The UI refresh therefore depends only on the scene that was current
        // when each check runs.
        if (SharedObject2.GetInstance().SendScene == eScene.SCENE_MY_ROOM_INFO || SharedObject2.GetInstance().SendScene == eScene.SCENE_MYITEM_INFO)
        {
            // GameObject.Find returns null when no active object has this name, and GetComponent
            // on that result then throws, so the MyInfoManager object must be active in these
            // scenes.
            cMyRoomPanel myRoomPanel = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
            myRoomPanel.SetMyItemEquip();
        }
        if (SharedObject2.GetInstance().SendScene == eScene.SCENE_SHOP_INFO)
        {
            CMyShopManager myRoomPanel = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
            myRoomPanel.SetEquipPenal();
        }
        // During in-game play or repair, m_AllRefresh is raised in every case. The inventory is
        // closed only when an Ingame component was found, the raid button flag is off, and the
        // current stage's ground object exists.
        if (SharedObject2.GetInstance().SendScene == eScene.SCENE_INGAME_REPAIR || SharedObject2.GetInstance().SendScene == eScene.SCENE_IN_GAME)
        {
            Ingame ingame = null;

            if (!SharedObject2.GetInstance().g_IsNibbleFising)
            {
                ingame = GameObject.Find("Ingame").GetComponent<Ingame>();
            }

            SharedObject2.GetInstance().m_AllRefresh = true;

            int iMapID = GameDataObject.GetInstance().m_iMapID;
            // m_iSelectedStage is used as a 1-based index, so stage 1 reads m_TimeStageInfo[0].
            // Because && short-circuits, the index is evaluated only when ingame is non-null and
            // g_RaidGoBtn is false.
            int iStageTime = GameDataObject.GetInstance().m_iSelectedStage;
            cMapInfo mapInfo = XmlDatabase.GetInstance().GetMapInfo(iMapID);

            if (ingame != null && !SharedObject2.GetInstance().g_RaidGoBtn &&
                GameObject.Find(mapInfo.m_TimeStageInfo[iStageTime - 1].m_sGroundName) != null)
            {
                ingame.SetInventory(false);
            }
        }

        // The casting-OK scene returns before the ID copy at the end, so SetParts is not raised
        // for this message.
        if (SharedObject2.GetInstance().SendScene == eScene.SCENE_CASTING_OK)
        {
            PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
            // After a network error during casting, manual fishing (g_FishingNotAuto) requests
            // supply info again with the default scene. Otherwise the casting effect and tension
            // start on Ingame if it exists, and the manual flag is cleared. Both paths clear
            // NetErrorCasting and reset SendScene to default.
            if (SharedObject2.GetInstance().NetErrorCasting)
            {
                Debug.Log("SharedObject2.GetInstance().g_FishingNotAuto = " + SharedObject2.GetInstance().g_FishingNotAuto);
                if (SharedObject2.GetInstance().g_FishingNotAuto)
                {
                    packetSender.SendMyEquipSupplyInfo(eScene.SCENE_DEFAULT);
                    SharedObject2.GetInstance().NetErrorCasting = false;
                }
                else
                {
                    if (GameObject.Find("Ingame"))
                    {
                        Ingame ingame = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
                        ingame.SetCastingEffect();
                        ingame.SetStartTension();
                    }
                    SharedObject2.GetInstance().g_FishingNotAuto = false;
                }
                SharedObject2.GetInstance().NetErrorCasting = false;
                SharedObject2.GetInstance().SendScene = eScene.SCENE_DEFAULT;
            }
            else
            {
                // Without a network error, supply info is requested with SCENE_CASTING_START, and
                // SendScene is left as it is here.
                packetSender.SendMyEquipSupplyInfo(eScene.SCENE_CASTING_START);
            }
            Debug.Log("=====================================================> return RecvMyEquipOK1");
            return;
        }
        // The casting-fail flag is consumed: one equip message after a failed cast clears it and
        // skips the ID update below.
        if (SharedObject2.GetInstance().g_CastingFailAniFlage)
        {
            SharedObject2.GetInstance().g_CastingFailAniFlage = false;
            Debug.Log("=====================================================> return RecvMyEquipOK2");
            return;
        }

        // Only rod, hair, top and pants IDs reach SharedObject2; the float and accessory IDs are
        // not written here. SetParts is raised after the four IDs are set.
        SharedObject2.GetInstance().rod_ID = info.equip_info.rod_id;
        SharedObject2.GetInstance().hair_ID = info.equip_info.hair_id;
        SharedObject2.GetInstance().upper_ID = info.equip_info.top_id;
        SharedObject2.GetInstance().pants_ID = info.equip_info.pants_id;
        SharedObject2.GetInstance().SetParts = true;
    }

    /// <summary>
    /// Applies an already built EquipInfo_p with the same copy, refresh and casting steps as
    /// RecvMyEquipOK. No JSON parsing happens here, and the rod and float synth levels are not
    /// copied, so they keep their previous values.
    /// </summary>
    private void RecvMyEquipCommendOK(EquipInfo_p equipInfo)
    {
        // As in RecvMyEquipOK, each slot's durability goes both to the selection object and to the
        // matching Count and MaxCount fields of the ItemCount singleton.
        ItemCount Item = ItemCount.GetInstance();

        equipSelectInfo.mRodID = equipInfo.rod_id;
        equipSelectInfo.mRodSeq = equipInfo.rod_seq;
        equipSelectInfo.mRodDur = equipInfo.rod_dur;
        equipSelectInfo.mRodMaxDur = equipInfo.rod_max_dur;
        equipSelectInfo.m_RodGrade = equipInfo.rod_grade;
        equipSelectInfo.RodEnchantLv = equipInfo.rod_enchant_lvl;
        equipSelectInfo.m_RodMaxGrowth = equipInfo.rod_max_growth;
        equipSelectInfo.m_RodGrowOrEnch = equipInfo.rod_grow_or_ench;
        Item.RodCount = equipInfo.rod_dur;
        Item.RodMaxCount = equipInfo.rod_max_dur;
        equipSelectInfo.mFloatName = equipInfo.bob_id;
        equipSelectInfo.mFloatSeq = equipInfo.bob_seq;
        equipSelectInfo.mFloatDur = equipInfo.bob_dur;
        equipSelectInfo.mFloatMaxDur = equipInfo.bob_max_dur;
        equipSelectInfo.m_FloatGreade = equipInfo.bob_grade;
        equipSelectInfo.FloatEnchantLv = equipInfo.bob_enchant_lvl;
        equipSelectInfo.m_FloatMaxGrowth = equipInfo.bob_max_growth;
        equipSelectInfo.m_FloatGrowOrEnch = equipInfo.bob_grow_or_ench;
        Item.FloatCount = equipInfo.bob_dur;
        Item.FloatMaxCount = equipInfo.bob_max_dur;

        cosSelectInfo.mHairName = equipInfo.hair_id;
        cosSelectInfo.mHairSeq = equipInfo.hair_seq;
        cosSelectInfo.mHairDur = equipInfo.hair_dur;
        cosSelectInfo.mHairMaxDur = equipInfo.hair_max_dur;
        cosSelectInfo.m_HairGrade = equipInfo.hair_grade;
        cosSelectInfo.HairEnchantLv = equipInfo.hair_enchant_lvl;
        cosSelectInfo.m_HairGrowOrEnch = equipInfo.hair_grow_or_ench;
        cosSelectInfo.m_HairGrowth = equipInfo.hair_growth;
        cosSelectInfo.m_HairMaxGrow = equipInfo.hair_max_growth;
        Item.HairCount = equipInfo.hair_dur;
        Item.HairMaxCount = equipInfo.hair_max_dur;

        cosSelectInfo.mUpperName = equipInfo.top_id;
        cosSelectInfo.mUpperSeq = equipInfo.top_seq;
        cosSelectInfo.mUpperDur = equipInfo.top_dur;
        cosSelectInfo.mUpperMaxDur = equipInfo.top_max_dur;
        cosSelectInfo.m_UpperGrade = equipInfo.top_grade;
        cosSelectInfo.UpperEnchantLv = equipInfo.top_enchant_lvl;
        cosSelectInfo.m_UpperGrowth = equipInfo.top_growth;
        cosSelectInfo.m_UpperGrowOrEnch = equipInfo.top_grow_or_ench;
        cosSelectInfo.m_UpperMaxGrow = equipInfo.top_max_growth;
        Item.UpperCount = equipInfo.top_dur;
        Item.UpperMaxCount = equipInfo.top_max_dur;

        cosSelectInfo.mPantsName = equipInfo.pants_id;
        cosSelectInfo.mPantsSeq = equipInfo.pants_seq;
        cosSelectInfo.mPantsDur = equipInfo.pants_dur;
        cosSelectInfo.mPantsMaxDur = equipInfo.pants_max_dur;
        cosSelectInfo.m_PantsGrade = equipInfo.pants_grade;
        cosSelectInfo.PantsEnchantLv = equipInfo.pants_enchant_lvl;
        cosSelectInfo.m_PantsGrowth = equipInfo.pants_growth;
        cosSelectInfo.m_PantsGrowOrEnch = equipInfo.pants_grow_or_ench;
        cosSelectInfo.m_PantsMaxGrowth = equipInfo.pants_max_growth;
        Item.PantsCount = equipInfo.pants_dur;
        Item.PantsMaxCount = equipInfo.pants_max_dur;

        // The accessory again copies no enchant level, only its ID, sequence, durability, grade
        // and growth values.
        cosSelectInfo.mAccessoryName = equipInfo.accessory_id;
        cosSelectInfo.mAccessorySeq = equipInfo.accessory_seq;
        cosSelectInfo.mAccessoryDur = equipInfo.accessory_dur;
        cosSelectInfo.mAccessoryMaxDur = equipInfo.accessory_max_dur;
        cosSelectInfo.m_AccessoryGrade = equipInfo.accessory_grade;
        cosSelectInfo.m_AccessoryGrowth = equipInfo.accessory_growth;
        cosSelectInfo.m_AccessoryGrowOrEnch = equipInfo.accessory_grow_or_ench;
        cosSelectInfo.m_AccessoryMaxGrow = equipInfo.accessory_max_growth;
        Item.AccessoryCount = equipInfo.accessory_dur;
        Item.AccessoryMaxCount = equipInfo.accessory_max_dur;

        // Each scene check reads SendScene separately; the named manager objects must be active,
        // or GetComponent on a null Find result throws.
        if (SharedObject2.GetInstance().SendScene == eScene.SCENE_MY_ROOM_INFO || SharedObject2.GetInstance().SendScene == eScene.SCENE_MYITEM_INFO)
        {
            cMyRoomPanel myRoomPanel = GameObject.Find("MyInfoManager").GetComponent<cMyRoomPanel>();
            myRoomPanel.SetMyItemEquip();
        }

        if (SharedObject2.GetInstance().SendScene == eScene.SCENE_SHOP_INFO)
        {
            CMyShopManager myRoomPanel = GameObject.Find("MyShopManager").GetComponent<CMyShopManager>();
            myRoomPanel.SetEquipPenal();
        }

        if (SharedObject2.GetInstance().SendScene == eScene.SCENE_INGAME_REPAIR || SharedObject2.GetInstance().SendScene == eScene.SCENE_IN_GAME)
        {
            Ingame ingame = null;

            // In nibble fishing ingame stays null, and the inventory is then not closed below.
            if (!SharedObject2.GetInstance().g_IsNibbleFising)
            {
                ingame = GameObject.Find("Ingame").GetComponent<Ingame>();
            }

            SharedObject2.GetInstance().m_AllRefresh = true;

            // The map info is fetched whenever this branch runs, but the stage entry is indexed
            // only after the ingame and raid checks pass. With 1-based stages, stage 3 reads
            // m_TimeStageInfo[2].
            int iMapID = GameDataObject.GetInstance().m_iMapID;
            int iStageTime = GameDataObject.GetInstance().m_iSelectedStage;
            Debug.Log("iStageTime : " + iStageTime);
            cMapInfo mapInfo = XmlDatabase.GetInstance().GetMapInfo(iMapID);

            if (ingame != null && !SharedObject2.GetInstance().g_RaidGoBtn &&
                GameObject.Find(mapInfo.m_TimeStageInfo[iStageTime - 1].m_sGroundName) != null)
            {
                ingame.SetInventory(false);
            }
        }

        // Same casting-OK handling as in RecvMyEquipOK. It ends with a return, so the ID copy and
        // SetParts below do not run for this scene.
        if (SharedObject2.GetInstance().SendScene == eScene.SCENE_CASTING_OK)
        {
            PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
            Debug.Log("=============================> SharedObject2.GetInstance().NetErrorCasting : " + SharedObject2.GetInstance().NetErrorCasting);

            // The network-error path either resends supply info for manual fishing or starts the
            // casting effect and tension. It then clears NetErrorCasting and resets SendScene to
            // default.
            if (SharedObject2.GetInstance().NetErrorCasting)
            {
                Debug.Log("SharedObject2.GetInstance().g_FishingNotAuto = " + SharedObject2.GetInstance().g_FishingNotAuto);
                if (SharedObject2.GetInstance().g_FishingNotAuto)
                {
                    packetSender.SendMyEquipSupplyInfo(eScene.SCENE_DEFAULT);
                    SharedObject2.GetInstance().NetErrorCasting = false;
                }
                else
                {
                    if (GameObject.Find("Ingame"))
                    {
                        Ingame ingame = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
                        ingame.SetCastingEffect();
                        ingame.SetStartTension();
                    }

                    SharedObject2.GetInstance().g_FishingNotAuto = false;
                }
                SharedObject2.GetInstance().NetErrorCasting = false;
                SharedObject2.GetInstance().SendScene = eScene.SCENE_DEFAULT;
            }
            else
            {
                // The normal casting path asks for supply info tagged SCENE_CASTING_START.
                packetSender.SendMyEquipSupplyInfo(eScene.SCENE_CASTING_START);
            }
            Debug.Log("=====================================================> return RecvMyEquipOK1");
            return;
        }
        // A pending casting-fail flag is cleared and stops processing, so the equipped IDs in
        // SharedObject2 keep their previous values for this message.
        if (SharedObject2.GetInstance().g_CastingFailAniFlage)
        {
            SharedObject2.GetInstance().g_CastingFailAniFlage = false;
            Debug.Log("=====================================================> return RecvMyEquipOK2");
            return;
        }

        // The four IDs are written before SetParts is raised, so any reader that checks SetParts
        // finds the new values already in place.
        SharedObject2.GetInstance().rod_ID = equipInfo.rod_id;
        SharedObject2.GetInstance().hair_ID = equipInfo.hair_id;
        SharedObject2.GetInstance().upper_ID = equipInfo.top_id;
        SharedObject2.GetInstance().pants_ID = equipInfo.pants_id;
        SharedObject2.GetInstance().SetParts = true;
    }
}
