/*
 * Refreshes the in-game inventory bar from the current loadout and puts the fishing UI back into a
 * waiting state. SetInventory reads the player's selections (equipSelectInfo, useSelectInfo,
 * cosSelectInfo, skillSelectInfo, FishingSupplyInfo), resolves each selected key to an icon
 * through the index hashtables and lists held by the SharedObject2 singleton, then shows or hides
 * each slot's widgets. Remaining counts come from the ItemCount singleton as strings and are
 * parsed before comparison. ResetIngameUI returns the scene to the ready-to-cast layout and writes
 * the Ready state into both GameDataObject's stage and cStage. ResetLandingUI hides the same
 * fishing widgets but leaves the casting button hidden and changes no game state.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public partial class Ingame : MonoBehaviour
{
    /// <summary>
    /// Rebuilds every inventory slot in a fixed order: rod, float, line, bait, chum, four costume
    /// pieces, then three skills. Each slot follows the same rule: a non-empty selection key shows
    /// the slot, its grade icon and its item icon, and an empty key hides them. All icon lookups
    /// run before any slot is drawn, so they also run for empty slots. autoBtnCheck is only passed
    /// on to AutoBaitCheck, and only when a bait is selected.
    /// </summary>
    public void SetInventory(bool autoBtnCheck)
    {

        // Clear the three skill enchant levels first, so a position with no equipped item ends at
        // "0" and no value survives from an earlier call.
        skillSelectInfo.UpEnchantLv = "0";
        skillSelectInfo.SideEnchantLv = "0";
        skillSelectInfo.DownEnchantLv = "0";

        // Scans every received item; when more than one equipped item shares a part code, the last
        // one in the list wins.
        for (int i = 0; i < MyInfoRecvItemList.LMyInfoRecvItemList.Count; i++)
        {
            MyInfoRecvItemInfo _MyInfoRecvItemInfo = MyInfoRecvItemList.LMyInfoRecvItemList[i];

            // Part codes map to skill positions: "9" is up, "11" is side and "10" is down. Items
            // with any other code, or with IsEquip other than "Y", are ignored.
            if (_MyInfoRecvItemInfo.m_Parts == "9")
            {
                if (_MyInfoRecvItemInfo.IsEquip == "Y")
                {
                    skillSelectInfo.UpEnchantLv = _MyInfoRecvItemInfo.EnchantLV;
                }
            }
            else if (_MyInfoRecvItemInfo.m_Parts == "11")
            {
                if (_MyInfoRecvItemInfo.IsEquip == "Y")
                {
                    skillSelectInfo.SideEnchantLv = _MyInfoRecvItemInfo.EnchantLV;
                }
            }
            else if (_MyInfoRecvItemInfo.m_Parts == "10")
            {
                if (_MyInfoRecvItemInfo.IsEquip == "Y")
                {
                    skillSelectInfo.DownEnchantLv = _MyInfoRecvItemInfo.EnchantLV;
                }
            }
        }

        // Both the lists and their hashtables come from the SharedObject2 singleton; each
        // hashtable maps a selection key to an index into the matching list.
        List<EquipInfo> LEquipList = SharedObject2.GetInstance().equipList;
        List<UseInfo> LUseList = SharedObject2.GetInstance().useList;
        List<BaitInfo> LBaitList = SharedObject2.GetInstance().baitList;
        List<CostumeInfo> LCosList = SharedObject2.GetInstance().costumeList;
        List<SkillInfo> LSkillList = SharedObject2.GetInstance().skillList;

        Hashtable _hashTableEquip = SharedObject2.GetInstance().HashTableEquip;
        Hashtable _hashTableUse = SharedObject2.GetInstance().HashTableUse;
        Hashtable _hashTableBait = SharedObject2.GetInstance().HashTableBait;
        Hashtable _hashTableCos = SharedObject2.GetInstance().HashTableCos;
        Hashtable _hashTableSkill = SharedObject2.GetInstance().HashTableSkill;
        // KoreaTable is read only for entry "14", which replaces the quantity text whenever a
        // supply quantity is "-1".
        Hashtable KoreaTable = CConvertKorean.KoreaHashTable;

        // A key missing from the hashtable yields null, and Convert.ToInt32 turns null into 0, so
        // the lookup falls back to the first list entry's icon. For example, an empty mRodID that
        // is not a table key gives index 0; that icon is computed but never shown, because the rod
        // slot is hidden below.
        int RodTable_value = System.Convert.ToInt32(_hashTableEquip[equipSelectInfo.mRodID]);
        string RodName = LEquipList[RodTable_value].Item_Icon;

        int FloatTable_value = System.Convert.ToInt32(_hashTableEquip[equipSelectInfo.mFloatName]);
        string FloatName = LEquipList[FloatTable_value].Item_Icon;

        // Bait resolves through the bait table, while the line and chum resolve through the use
        // table.
        int BaitTable_value = System.Convert.ToInt32(_hashTableBait[useSelectInfo.mBaitName]);
        string BaitName = LBaitList[BaitTable_value].Item_Icon;

        int GutTable_value = System.Convert.ToInt32(_hashTableUse[useSelectInfo.mLineName]);
        string LineName = LUseList[GutTable_value].Item_Icon;

        int GbaitTable_value = System.Convert.ToInt32(_hashTableUse[useSelectInfo.mGBaitName]);
        string GbaitName = LUseList[GbaitTable_value].Item_Icon;

        // Costume entries expose their icon as ItemIcon, whereas equipment, use and bait entries
        // use Item_Icon.
        int HairTable_value = System.Convert.ToInt32(_hashTableCos[cosSelectInfo.mHairName]);
        string HairName = LCosList[HairTable_value].ItemIcon;

        int UpperTable_value = System.Convert.ToInt32(_hashTableCos[cosSelectInfo.mUpperName]);
        string UpperName = LCosList[UpperTable_value].ItemIcon;

        int PantsTable_value = System.Convert.ToInt32(_hashTableCos[cosSelectInfo.mPantsName]);
        string PatnsName = LCosList[PantsTable_value].ItemIcon;

        int AccessoryTable_value = System.Convert.ToInt32(_hashTableCos[cosSelectInfo.mAccessoryName]);
        string AccessoryName = LCosList[AccessoryTable_value].ItemIcon;

        // Skill icons are resolved the same way; the enchant levels gathered above are written
        // into skillSelectInfo but play no part in drawing the slots below.
        int UpSkillTable_value = System.Convert.ToInt32(_hashTableSkill[skillSelectInfo.mUpSkillName]);
        string UpSkillName = LSkillList[UpSkillTable_value].ItemIcon;

        int SideSkillTable_value = System.Convert.ToInt32(_hashTableSkill[skillSelectInfo.mSideSkillName]);
        string SideSkillName = LSkillList[SideSkillTable_value].ItemIcon;

        int DownSkillTable_value = System.Convert.ToInt32(_hashTableSkill[skillSelectInfo.mDownSkillName]);
        string DownSkillName = LSkillList[DownSkillTable_value].ItemIcon;

        // The Inventory component holds direct references to every slot widget; ItemCount supplies
        // current and maximum counts as strings.
        Inventory _Inventory = m_UIIngame.m_Inventory.GetComponent<Inventory>();
        ItemCount _ItemCount = ItemCount.GetInstance();

        // CompareTo(string.Empty) != 0 is true for any non-empty key; a null key would throw here
        // rather than hide the slot.
        if (equipSelectInfo.mRodID.CompareTo(string.Empty) != 0)
        {
            _Inventory.rod.transform.parent.FindChild("Icon_grade").gameObject.SetActive(true);
            _Inventory.rod.SetActive(true);
            _Inventory.rodCount.SetActive(true);
            _Inventory.rodSlash.SetActive(true);
            _Inventory.rodMaxCount.SetActive(true);
            // Each widget lives under a shared parent, and its siblings (Icon_grade, Enchant,
            // Icon_repair, the synth star) are found by name, so renaming them in the prefab
            // breaks this lookup.
            _Inventory.rod.transform.parent.FindChild("Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(equipSelectInfo.m_RodGrade);

            // The enchant badge shows only for levels other than "0"; for example, a level of "3"
            // displays as "+3".
            if (equipSelectInfo.RodEnchantLv != "0")
            {
                _Inventory.rod.transform.parent.FindChild("Enchant").gameObject.SetActive(true);
                _Inventory.rod.transform.parent.FindChild("Enchant").gameObject.GetComponent<UILabel>().text = "+" + equipSelectInfo.RodEnchantLv;
            }
            else
            {
                _Inventory.rod.transform.parent.FindChild("Enchant").gameObject.SetActive(false);
            }

            _Inventory.rod.GetComponent<UISprite>().spriteName = RodName;
            // The count string must parse as an integer or Convert.ToInt32 throws. A count of 3 or
            // less shows the repair icon: "3" shows it, "4" hides it.
            int rodCardCouunt = System.Convert.ToInt32(_ItemCount.RodCount);
            if (rodCardCouunt <= 3)
            {
                _Inventory.rod.transform.parent.FindChild("Icon_repair").gameObject.SetActive(true);
            }
            else
            {
                _Inventory.rod.transform.parent.FindChild("Icon_repair").gameObject.SetActive(false);
            }
            // Current and maximum counts are copied to their labels as the raw strings, with the
            // slash widget between them.
            _Inventory.rodCount.GetComponent<UILabel>().text = _ItemCount.RodCount;
            _Inventory.rodMaxCount.GetComponent<UILabel>().text = _ItemCount.RodMaxCount;

            // The synth-star sprite name is built from the synth level: a level of "2" selects
            // "Icon_GlobalSynth2".
            GameObject _Rod_Synth_Grade = _Inventory.rod.transform.parent.FindChild("Sprite (Icon_Synth_Star)").gameObject;

            if (equipSelectInfo.m_RodSynthLv != "0")
            {
                _Rod_Synth_Grade.SetActive(true);

                _Rod_Synth_Grade.GetComponent<UISprite>().spriteName = ("Icon_GlobalSynth") + equipSelectInfo.m_RodSynthLv;
            }
            else
            {
                _Rod_Synth_Grade.SetActive(false);
            }
        }
        else
        {
            _Inventory.rod.transform.parent.FindChild("Icon_grade").gameObject.SetActive(false);
            _Inventory.rod.transform.parent.FindChild("Icon_repair").gameObject.SetActive(false);
            _Inventory.rod.SetActive(false);
            _Inventory.rodCount.SetActive(false);
            _Inventory.rodSlash.SetActive(false);
            _Inventory.rodMaxCount.SetActive(false);
        }

        // The float slot follows the rod pattern exactly, with its grade taken from m_FloatGreade
        // and its counts from FloatCount and FloatMaxCount.
        if (equipSelectInfo.mFloatName.CompareTo(string.Empty) != 0)
        {
            _Inventory.Float.transform.parent.FindChild("Icon_grade").gameObject.SetActive(true);
            _Inventory.Float.SetActive(true);
            _Inventory.FloatCount.SetActive(true);
            _Inventory.FloatSlash.SetActive(true);
            _Inventory.FloatMaxCount.SetActive(true);
            _Inventory.Float.transform.parent.FindChild("Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(equipSelectInfo.m_FloatGreade);

            _Inventory.Float.GetComponent<UISprite>().spriteName = FloatName;

            if (equipSelectInfo.FloatEnchantLv != "0")
            {
                _Inventory.Float.transform.parent.FindChild("Enchant").gameObject.SetActive(true);
                _Inventory.Float.transform.parent.FindChild("Enchant").gameObject.GetComponent<UILabel>().text = "+" + equipSelectInfo.FloatEnchantLv;
            }
            else
            {
                _Inventory.Float.transform.parent.FindChild("Enchant").gameObject.SetActive(false);
            }


            // Same threshold as the rod: a remaining count of 3 or less shows the repair icon.
            int floatCardCount = System.Convert.ToInt32(_ItemCount.FloatCount);

            if (floatCardCount <= 3)
            {
                _Inventory.Float.transform.parent.FindChild("Icon_repair").gameObject.SetActive(true);                
            }
            else
            {
                _Inventory.Float.transform.parent.FindChild("Icon_repair").gameObject.SetActive(false);
            }
            _Inventory.FloatCount.GetComponent<UILabel>().text = _ItemCount.FloatCount;
            _Inventory.FloatMaxCount.GetComponent<UILabel>().text = _ItemCount.FloatMaxCount;

            GameObject _Float_Synth_Grade = _Inventory.Float.transform.parent.FindChild("Sprite (Icon_Synth_Star)").gameObject;
            if (equipSelectInfo.m_FloatSynthLv != "0")
            {
                _Float_Synth_Grade.SetActive(true);

                _Float_Synth_Grade.GetComponent<UISprite>().spriteName = ("Icon_GlobalSynth") + equipSelectInfo.m_FloatSynthLv;
            }
            else
            {
                _Float_Synth_Grade.SetActive(false);
            }
        }
        else
        {
            _Inventory.Float.transform.parent.FindChild("Icon_repair").gameObject.SetActive(false);
            _Inventory.Float.transform.parent.FindChild("Icon_grade").gameObject.SetActive(false);
            _Inventory.Float.SetActive(false);
            _Inventory.FloatCount.SetActive(false);
            _Inventory.FloatSlash.SetActive(false);
            _Inventory.FloatMaxCount.SetActive(false);
        }

        // Consumable slots (line, bait, chum) take their grade and quantity from
        // FishingSupplyInfo, not from the selection object. The count and max labels stay hidden,
        // and the slash label is reused to show the single quantity.
        if (useSelectInfo.mLineName.CompareTo(string.Empty) != 0)
        {
            _Inventory.gut.transform.parent.FindChild("Icon_grade").gameObject.SetActive(true);
            _Inventory.gut.transform.parent.FindChild("Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(FishingSupplyInfo.m_LineGrade);

            _Inventory.gut.SetActive(true);
            _Inventory.gut.GetComponent<UISprite>().spriteName = LineName;
            _Inventory.gutCount.gameObject.SetActive(false);
            _Inventory.gutMaxCount.gameObject.SetActive(false);
            _Inventory.gutSlash.gameObject.SetActive(true);

            // A quantity of "-1" is shown as the KoreaTable entry "14" text instead of a number;
            // any other value, such as "25", is shown as is.
            if (FishingSupplyInfo.m_LineQty != "-1")
            {
                _Inventory.gutSlash.GetComponent<UILabel>().text = FishingSupplyInfo.m_LineQty;
            }
            else
            {
                _Inventory.gutSlash.GetComponent<UILabel>().text = KoreaTable["14"].ToString();
            }
        }
        else
        {
            _Inventory.gut.transform.parent.FindChild("Icon_grade").gameObject.SetActive(false);
            _Inventory.gut.SetActive(false);
            _Inventory.gutCount.SetActive(false);
            _Inventory.gutSlash.SetActive(false);
            _Inventory.gutMaxCount.SetActive(false);
        }

        // Bait uses the same single-quantity layout as the line.
        if (useSelectInfo.mBaitName.CompareTo(string.Empty) != 0)
        {
            _Inventory.bait.transform.parent.FindChild("Icon_grade").gameObject.SetActive(true);
            _Inventory.bait.transform.parent.FindChild("Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(FishingSupplyInfo.m_BaitGrade);

            _Inventory.bait.SetActive(true);
            _Inventory.bait.GetComponent<UISprite>().spriteName = BaitName;
            _Inventory.baitCount.gameObject.SetActive(false);
            _Inventory.baitMaxCount.gameObject.SetActive(false);
            _Inventory.baitSlash.gameObject.SetActive(true);
            if (FishingSupplyInfo.m_BaitQty != "-1")
            {
                _Inventory.baitSlash.GetComponent<UILabel>().text = FishingSupplyInfo.m_BaitQty;
            }
            else
            {
                _Inventory.baitSlash.GetComponent<UILabel>().text = KoreaTable["14"].ToString();
            }
            // AutoBaitCheck is reached only when a bait is selected; with no bait it is not called
            // at all.
            AutoBaitCheck(autoBtnCheck);
        }
        else
        {
            _Inventory.bait.transform.parent.FindChild("Icon_grade").gameObject.SetActive(false);
            _Inventory.bait.SetActive(false);
            _Inventory.baitCount.SetActive(false);
            _Inventory.baitSlash.SetActive(false);
            _Inventory.baitMaxCount.SetActive(false);
        }

        // The chum slot needs both a selected chum and a non-empty m_ChumQty; a selected chum with
        // an empty quantity takes the hiding branch.
        if ((useSelectInfo.mGBaitName.CompareTo(string.Empty) != 0) && (FishingSupplyInfo.m_ChumQty != string.Empty))
        {
            _Inventory.Gbait.SetActive(true);
            _Inventory.Gbait.transform.parent.FindChild("Icon_grade").gameObject.SetActive(true);
            _Inventory.Gbait.transform.parent.FindChild("Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(FishingSupplyInfo.m_ChumGrade);
            
            _Inventory.Gbait.GetComponent<UISprite>().spriteName = GbaitName;
            _Inventory.GbaitCount.gameObject.SetActive(false);
            _Inventory.GbaitMaxCount.gameObject.SetActive(false);
            _Inventory.GbaitSlash.gameObject.SetActive(true);

            if (FishingSupplyInfo.m_ChumQty != "-1")
            {
                _Inventory.GbaitSlash.GetComponent<UILabel>().text = FishingSupplyInfo.m_ChumQty;
            }
            else
            {
                _Inventory.GbaitSlash.GetComponent<UILabel>().text = KoreaTable["14"].ToString();
            }

            // A scene object tagged "Gbait" must exist; its children are the world-side chum
            // visuals toggled below.
            GameObject _Gbait = GameObject.FindGameObjectWithTag("Gbait");

            // Each known chum icon activates one child; two icons both map to GbaitStar. An
            // unlisted icon activates nothing, and children for other icons are not changed here.
            switch (GbaitName)
            {
                case "A2020_3_Gbait_1":
                    _Gbait.transform.Find("Gbait_c").gameObject.SetActive(true);
                    break;
                case "A2030_3_Gbait_2":
                    _Gbait.transform.Find("Gbait_b").gameObject.SetActive(true);
                    break;
                case "A2040_3_Gbait_3":
                    _Gbait.transform.Find("Gbait_a").gameObject.SetActive(true);
                    break;
                case "A2050_3_Gbait_4":
                    _Gbait.transform.Find("Gbait_high").gameObject.SetActive(true);
                    break;
                case "A2060_3_Gbait_5":
                    _Gbait.transform.Find("GbaitStar").gameObject.SetActive(true);
                    break;
                case "A7001_3_Gbait_1":
                    _Gbait.transform.Find("GbaitStar").gameObject.SetActive(true);
                    break;
            }
        }
        else
        {
            Debug.Log("NoChum!!!");
            _Inventory.Gbait.transform.parent.FindChild("Icon_grade").gameObject.SetActive(false);
            _Inventory.Gbait.SetActive(false);
            _Inventory.GbaitCount.SetActive(false);
            _Inventory.GbaitSlash.SetActive(false);
            _Inventory.GbaitMaxCount.SetActive(false);

            // GbaitName still comes from the lookup above, so the child deactivated is the one
            // matching that icon; for an empty or unknown key that is the first use-list entry's
            // icon, which may match no case.
            GameObject _Gbait = GameObject.FindGameObjectWithTag("Gbait");

            switch (GbaitName)
            {
                case "A2020_3_Gbait_1":
                    _Gbait.transform.Find("Gbait_c").gameObject.SetActive(false);
                    break;
                case "A2030_3_Gbait_2":
                    _Gbait.transform.Find("Gbait_b").gameObject.SetActive(false);
                    break;
                case "A2040_3_Gbait_3":
                    _Gbait.transform.Find("Gbait_a").gameObject.SetActive(false);
                    break;
                case "A2050_3_Gbait_4":
                    _Gbait.transform.Find("Gbait_high").gameObject.SetActive(false);
                    break;
                case "A2060_3_Gbait_5":
                    _Gbait.transform.Find("GbaitStar").gameObject.SetActive(false);
                    break;
                case "A7001_3_Gbait_1":
                    _Gbait.transform.Find("GbaitStar").gameObject.SetActive(false);
                    break;
            }
        }

        // Costume slots add a growth display alongside the usual grade, icon, repair and count
        // widgets.
        if (cosSelectInfo.mHairName.CompareTo(string.Empty) != 0)
        {
            _Inventory.hair.transform.parent.FindChild("Icon_grade").gameObject.SetActive(true);
            _Inventory.hair.SetActive(true);
            _Inventory.hairCount.SetActive(true);
            _Inventory.hairSlash.SetActive(true);
            _Inventory.hairMaxCount.SetActive(true);
            _Inventory.hair.transform.parent.FindChild("Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(cosSelectInfo.m_HairGrade);

            _Inventory.hair.GetComponent<UISprite>().spriteName = HairName;

            // Growth and max growth are compared as strings, so "10" equals "10" but "010" does
            // not. When they are equal, the max marker replaces the upgrade panel.
            if (cosSelectInfo.m_HairGrowth == cosSelectInfo.m_HairMaxGrow)
            {
                _Inventory.hair.transform.parent.FindChild("Sprite (icon_max)").gameObject.SetActive(true);
                _Inventory.hair.transform.parent.FindChild("Panel_upgrade").gameObject.SetActive(false);
            }
            else
            {
                _Inventory.hair.transform.parent.FindChild("Sprite (icon_max)").gameObject.SetActive(false);
                _Inventory.hair.transform.parent.FindChild("Panel_upgrade").gameObject.SetActive(true);
                // Below max, the upgrade panel's Label_num child shows the current growth string.
                _Inventory.hair.transform.parent.FindChild("Panel_upgrade").FindChild("Label_num").gameObject.GetComponent<UILabel>().text = cosSelectInfo.m_HairGrowth;
            }

            // Same repair rule as the equipment slots: a parsed count of 3 or less shows
            // Icon_repair.
            int hairCardCount = System.Convert.ToInt32(_ItemCount.HairCount);
            if (hairCardCount <= 3)
            {
                _Inventory.hair.transform.parent.FindChild("Icon_repair").gameObject.SetActive(true);
            }
            else
            {
                _Inventory.hair.transform.parent.FindChild("Icon_repair").gameObject.SetActive(false);
            }
            _Inventory.hairCount.GetComponent<UILabel>().text = _ItemCount.HairCount;
            _Inventory.hairMaxCount.GetComponent<UILabel>().text = _ItemCount.HairMaxCount;
        }
        else
        {
            _Inventory.hair.transform.parent.FindChild("Icon_repair").gameObject.SetActive(false);
            _Inventory.hair.transform.parent.FindChild("Icon_grade").gameObject.SetActive(false);
            _Inventory.hair.SetActive(false);
            _Inventory.hairCount.SetActive(false);
            _Inventory.hairSlash.SetActive(false);
            _Inventory.hairMaxCount.SetActive(false);
            _Inventory.hair.transform.parent.FindChild("Sprite (icon_max)").gameObject.SetActive(false);
            _Inventory.hair.transform.parent.FindChild("Panel_upgrade").gameObject.SetActive(false);
        }

        // The upper costume repeats the hair logic with its own grade, growth, max growth and
        // counts.
        if (cosSelectInfo.mUpperName.CompareTo(string.Empty) != 0)
        {
            _Inventory.upper.transform.parent.FindChild("Icon_grade").gameObject.SetActive(true);
            _Inventory.upper.SetActive(true);
            _Inventory.upperCount.SetActive(true);
            _Inventory.upperSlash.SetActive(true);
            _Inventory.upperMaxCount.SetActive(true);
            _Inventory.upper.transform.parent.FindChild("Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(cosSelectInfo.m_UpperGrade);

            _Inventory.upper.GetComponent<UISprite>().spriteName = UpperName;

            if (cosSelectInfo.m_UpperGrowth == cosSelectInfo.m_UpperMaxGrow)
            {
                _Inventory.upper.transform.parent.FindChild("Sprite (icon_max)").gameObject.SetActive(true);
                _Inventory.upper.transform.parent.FindChild("Panel_upgrade").gameObject.SetActive(false);
            }
            else
            {
                _Inventory.upper.transform.parent.FindChild("Sprite (icon_max)").gameObject.SetActive(false);
                _Inventory.upper.transform.parent.FindChild("Panel_upgrade").gameObject.SetActive(true);
                _Inventory.upper.transform.parent.FindChild("Panel_upgrade").FindChild("Label_num").gameObject.GetComponent<UILabel>().text = cosSelectInfo.m_UpperGrowth;
            }

            int upperCardCount = System.Convert.ToInt32(_ItemCount.UpperCount);
            if (upperCardCount <= 3)
            {
                _Inventory.upper.transform.parent.FindChild("Icon_repair").gameObject.SetActive(true);
            }
            else
            {
                _Inventory.upper.transform.parent.FindChild("Icon_repair").gameObject.SetActive(false);
            }
            _Inventory.upperCount.GetComponent<UILabel>().text = _ItemCount.UpperCount;
            _Inventory.upperMaxCount.GetComponent<UILabel>().text = _ItemCount.UpperMaxCount;
        }
        else
        {
            _Inventory.upper.transform.parent.FindChild("Icon_repair").gameObject.SetActive(false);
            _Inventory.upper.transform.parent.FindChild("Icon_grade").gameObject.SetActive(false);
            _Inventory.upper.SetActive(false);
            _Inventory.upperCount.SetActive(false);
            _Inventory.upperSlash.SetActive(false);
            _Inventory.upperMaxCount.SetActive(false);
            _Inventory.upper.transform.parent.FindChild("Sprite (icon_max)").gameObject.SetActive(false);
            _Inventory.upper.transform.parent.FindChild("Panel_upgrade").gameObject.SetActive(false);
        }

        // The pants slot repeats the same logic; its growth cap field is m_PantsMaxGrowth.
        if (cosSelectInfo.mPantsName.CompareTo(string.Empty) != 0)
        {
            _Inventory.pants.transform.parent.FindChild("Icon_grade").gameObject.SetActive(true);
            _Inventory.pants.SetActive(true);
            _Inventory.pantsCount.SetActive(true);
            _Inventory.pantsSlash.SetActive(true);
            _Inventory.pantsMaxCount.SetActive(true);
            _Inventory.pants.transform.parent.FindChild("Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(cosSelectInfo.m_PantsGrade);

            _Inventory.pants.GetComponent<UISprite>().spriteName = PatnsName;

            if (cosSelectInfo.m_PantsGrowth == cosSelectInfo.m_PantsMaxGrowth)
            {
                _Inventory.pants.transform.parent.FindChild("Sprite (icon_max)").gameObject.SetActive(true);
                _Inventory.pants.transform.parent.FindChild("Panel_upgrade").gameObject.SetActive(false);
            }
            else
            {
                _Inventory.pants.transform.parent.FindChild("Sprite (icon_max)").gameObject.SetActive(false);
                _Inventory.pants.transform.parent.FindChild("Panel_upgrade").gameObject.SetActive(true);
                _Inventory.pants.transform.parent.FindChild("Panel_upgrade").FindChild("Label_num").gameObject.GetComponent<UILabel>().text = cosSelectInfo.m_PantsGrowth;
            }

            int pantsCardCount = System.Convert.ToInt32(_ItemCount.PantsCount);
            if (pantsCardCount <= 3)
            {
                _Inventory.pants.transform.parent.FindChild("Icon_repair").gameObject.SetActive(true);
            }
            else
            {
                _Inventory.pants.transform.parent.FindChild("Icon_repair").gameObject.SetActive(false);
            }
            _Inventory.pantsCount.GetComponent<UILabel>().text = _ItemCount.PantsCount;
            _Inventory.pantsMaxCount.GetComponent<UILabel>().text = _ItemCount.PantsMaxCount;
        }
        else
        {
            _Inventory.pants.transform.parent.FindChild("Icon_repair").gameObject.SetActive(false);
            _Inventory.pants.transform.parent.FindChild("Icon_grade").gameObject.SetActive(false);
            _Inventory.pants.SetActive(false);
            _Inventory.pantsCount.SetActive(false);
            _Inventory.pantsSlash.SetActive(false);
            _Inventory.pantsMaxCount.SetActive(false);
            _Inventory.pants.transform.parent.FindChild("Sprite (icon_max)").gameObject.SetActive(false);
            _Inventory.pants.transform.parent.FindChild("Panel_upgrade").gameObject.SetActive(false);
        }

        // The accessory slot repeats the same logic; its widgets are named accessary on Inventory.
        if (cosSelectInfo.mAccessoryName.CompareTo(string.Empty) != 0)
        {
            _Inventory.accessary.transform.parent.FindChild("Icon_grade").gameObject.SetActive(true);
            _Inventory.accessary.SetActive(true);
            _Inventory.accessaryCount.SetActive(true);
            _Inventory.accessarySlash.SetActive(true);
            _Inventory.accessaryMaxCount.SetActive(true);
            _Inventory.accessary.transform.parent.FindChild("Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(cosSelectInfo.m_AccessoryGrade);

            _Inventory.accessary.GetComponent<UISprite>().spriteName = AccessoryName;

            if (cosSelectInfo.m_AccessoryGrowth == cosSelectInfo.m_AccessoryMaxGrow)
            {
                _Inventory.accessary.transform.parent.FindChild("Sprite (icon_max)").gameObject.SetActive(true);
                _Inventory.accessary.transform.parent.FindChild("Panel_upgrade").gameObject.SetActive(false);
            }
            else
            {
                _Inventory.accessary.transform.parent.FindChild("Sprite (icon_max)").gameObject.SetActive(false);
                _Inventory.accessary.transform.parent.FindChild("Panel_upgrade").gameObject.SetActive(true);
                _Inventory.accessary.transform.parent.FindChild("Panel_upgrade").FindChild("Label_num").gameObject.GetComponent<UILabel>().text = cosSelectInfo.m_AccessoryGrowth;
            }

            // The accessory count must parse as an integer, and 3 or less shows the repair icon.
            int accessoryCardCount = System.Convert.ToInt32(_ItemCount.AccessoryCount);

            if (accessoryCardCount <= 3)
            {
                _Inventory.accessary.transform.parent.FindChild("Icon_repair").gameObject.SetActive(true);
            }
            else
            {
                _Inventory.accessary.transform.parent.FindChild("Icon_repair").gameObject.SetActive(false);
            }
            _Inventory.accessaryCount.GetComponent<UILabel>().text = _ItemCount.AccessoryCount;
            _Inventory.accessaryMaxCount.GetComponent<UILabel>().text = _ItemCount.AccessoryMaxCount;
        }
        else
        {
            _Inventory.accessary.transform.parent.FindChild("Icon_repair").gameObject.SetActive(false);
            _Inventory.accessary.transform.parent.FindChild("Icon_grade").gameObject.SetActive(false);

            _Inventory.accessary.SetActive(false);
            _Inventory.accessaryCount.SetActive(false);
            _Inventory.accessarySlash.SetActive(false);
            _Inventory.accessaryMaxCount.SetActive(false);
            _Inventory.accessary.transform.parent.FindChild("Panel_upgrade").gameObject.SetActive(false);
            _Inventory.accessary.transform.parent.FindChild("Sprite (icon_max)").gameObject.SetActive(false);
            _Inventory.accessary.transform.parent.FindChild("Panel_upgrade").gameObject.SetActive(false);
        }

        // Skill slots show only the icon; their count, slash and max widgets are hidden whether or
        // not a skill is selected.
        if (skillSelectInfo.mUpSkillName.CompareTo(string.Empty) != 0)
        {
            _Inventory.upskill.SetActive(true);
            _Inventory.upskill.GetComponent<UISprite>().spriteName = UpSkillName;
            _Inventory.upskillCount.SetActive(false);
            _Inventory.upskillSlash.SetActive(false);
            _Inventory.upskillMaxCount.SetActive(false);
        }
        else
        {
            _Inventory.upskill.SetActive(false);
            _Inventory.upskillCount.SetActive(false);
            _Inventory.upskillSlash.SetActive(false);
            _Inventory.upskillMaxCount.SetActive(false);
        }

        // The side skill is handled like the up skill.
        if (skillSelectInfo.mSideSkillName.CompareTo(string.Empty) != 0)
        {
            _Inventory.sideskill.SetActive(true);
            _Inventory.sideskill.GetComponent<UISprite>().spriteName = SideSkillName;
            _Inventory.sideskillCount.SetActive(false);
            _Inventory.sideskillSlash.SetActive(false);
            _Inventory.sideskillMaxCount.SetActive(false);
        }
        else
        {
            _Inventory.sideskill.SetActive(false);
            _Inventory.sideskillCount.SetActive(false);
            _Inventory.sideskillSlash.SetActive(false);
            _Inventory.sideskillMaxCount.SetActive(false);
        }

        // The down skill is handled like the up skill.
        if (skillSelectInfo.mDownSkillName.CompareTo(string.Empty) != 0)
        {
            _Inventory.downskill.SetActive(true);
            _Inventory.downskill.GetComponent<UISprite>().spriteName = DownSkillName;
            _Inventory.downskillCount.SetActive(false);
            _Inventory.downskillSlash.SetActive(false);
            _Inventory.downskillMaxCount.SetActive(false);
        }
        else
        {
            _Inventory.downskill.SetActive(false);
            _Inventory.downskillCount.SetActive(false);
            _Inventory.downskillSlash.SetActive(false);
            _Inventory.downskillMaxCount.SetActive(false);
        }
    }

    /// <summary>
    /// Returns the fishing UI to the ready-to-cast state: it shows the casting button, top UI and
    /// inventory, hides every fishing-phase widget, resets the reel and rod gauge, and clears the
    /// casting flags in SharedObject2.
    /// </summary>
    public void ResetIngameUI()
    {
        // GameObject.Find only returns active objects, so "Effect" and, below, "SkillObj" must be
        // active in the scene, or these calls throw.
        GameObject.Find("Effect").GetComponent<Effect>().effect_normalcasting1.SetActive(false);
        GameObject.Find("Effect").GetComponent<Effect>().effect_normalcasting2.SetActive(false);

        // Only the casting button is left enabled; catch, fish health and rod gauge stay off until
        // the next phase turns them on.
        m_UIIngame.m_CastingBtn.SetActive(true);
        m_UIIngame.m_CatchBtn.SetActive(false);
        m_UIIngame.m_FishHealthGauge.SetActive(false);
        m_UIIngame.m_RodGauge.SetActive(false);

        m_UIIngame.m_TopUI.SetActive(true);
        m_UIIngame.m_Inventory.SetActive(true);

        GameObject.Find("SkillObj").GetComponent<SkillObj>().up.SetActive(false);
        GameObject.Find("SkillObj").GetComponent<SkillObj>().side.SetActive(false);
        GameObject.Find("SkillObj").GetComponent<SkillObj>().down.SetActive(false);

        // Both components are fetched by type name and cast. The gauge is zeroed, and the reel is
        // initialized before its UI is deactivated.
        cReel2 Reel2 = (cReel2)m_UIIngame.m_OutReelUI.GetComponent("cReel2");
        UISlider Rodgauge = (UISlider)m_UIIngame.m_RodGauge.GetComponent("UISlider");
        Rodgauge.sliderValue = 0.0f;
        // The tension warning flag is set back to true as part of the reset.
        bTensionWarning = true;
        Reel2.Initialize();
        m_UIIngame.m_OutReelUI.SetActive(false);
        m_UIIngame.m_InReelUI.SetActive(false);

        m_UIFish.m_MainFishInfoUI.SetActive(false);
        m_UISkill.m_MainSkillUI.SetActive(false);
        m_UICatch.m_MainCatchUI.SetActive(false);

        m_LuckCatch_Bar.SetActive(false);
        m_LuckyCastingEffect.SetActive(false);


        // The Ready state is written both to GameDataObject's stage and, at the end, to the cStage
        // singleton.
        GameDataObject.GetInstance().m_MyStage.m_eGameState = eIngameState.eIngameState_Ready;
        // Casting-related shared flags are reset: the button flag is cleared, the float timers are
        // zeroed, the fly and drop flags are set, and g_DoubleCasting is set to true.
        SharedObject2.GetInstance().m_CastingBtn = false;
        SharedObject2.GetInstance().m_StartFlyFloatTime = 0.0f;
        SharedObject2.GetInstance().m_StartFlyFloatDropTime = 0.0f;
        SharedObject2.GetInstance().m_StartFlyFloatFlage = true;
        SharedObject2.GetInstance().m_StartDropFloatFlage = true;

        SharedObject2.GetInstance().g_DoubleCasting = true;

        // Both Ingame flags are set to true after the shared state has been reset.
        m_IngameUIResetFlage = true;
        m_CastingWaitTimeFlage = true;

        
        cStage.GetInstance().m_eGameState = eIngameState.eIngameState_Ready;
    }


    /// <summary>
    /// Hides the fishing widgets like ResetIngameUI, but also hides the float render target and the
    /// casting button. It does not show the top UI or inventory, does not zero the rod gauge, and
    /// leaves the game state and shared flags unchanged.
    /// </summary>
    public void ResetLandingUI()
    {
        // The float render target is hidden only here, not in ResetIngameUI.
        m_CastingObject.m_FloatRenderTarget.SetActive(false);

        // As in ResetIngameUI, "SkillObj" must be active for GameObject.Find to locate it.
        GameObject.Find("SkillObj").GetComponent<SkillObj>().up.SetActive(false);
        GameObject.Find("SkillObj").GetComponent<SkillObj>().side.SetActive(false);
        GameObject.Find("SkillObj").GetComponent<SkillObj>().down.SetActive(false);

        m_UIIngame.m_CastingBtn.SetActive(false);
        m_UIIngame.m_CatchBtn.SetActive(false);
        m_UIIngame.m_FishHealthGauge.SetActive(false);
        m_UIIngame.m_RodGauge.SetActive(false);

        // The reel is re-initialized before its UI is hidden, the same order as in ResetIngameUI.
        cReel2 Reel2 = (cReel2)m_UIIngame.m_OutReelUI.GetComponent("cReel2");
        Reel2.Initialize();
        m_UIIngame.m_OutReelUI.SetActive(false);
        m_UIIngame.m_InReelUI.SetActive(false);

        m_UIFish.m_MainFishInfoUI.SetActive(false);
        m_UISkill.m_MainSkillUI.SetActive(false);
        m_UICatch.m_MainCatchUI.SetActive(false);

        m_LuckCatch_Bar.SetActive(false);
        m_LuckyCastingEffect.SetActive(false);
    }
}
