/*
 * Plays effect sounds, switches a shared skill-animation flag, stops device vibration, opens a
 * tutorial tip and lays out a three-row effect panel after a cast. AniEvent's public methods take
 * either no argument or one int, and each finds its scene objects by name or path at the moment it
 * runs, so those objects must exist then. Most state is shared through the SharedObject2
 * singleton: other code sets the casting and bait flags and IDs, and ShowCastingEffect reads them,
 * builds the panel, then resets them. The panel's rows, in top-to-bottom order, are the casting
 * result, the ground bait and the bait, packed into three fixed slots by which rows are visible.
 * Param2 and Param2Ani are plain field holders with no logic.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// Holds the callbacks; it caches no references, and a lookup whose target is missing or renamed
/// returns null, so the chained call on that result throws.
/// </summary>
public class AniEvent : MonoBehaviour
{
    public AniEvent()
    {
    }

    /// <summary>
    /// Passes the int unchanged to SceneManager's PlayEffectSound; what each index plays is decided
    /// there.
    /// </summary>
    public void StarSound(int i)
    {
        SceneManager.GetInstance().PlayEffectSound(i);
    }

    /// <summary>
    /// Sets the shared g_SkillAniPlaying flag. EndSkillAct below is the only code here that clears
    /// it, so each start needs a matching end.
    /// </summary>
    public void StartSkillAct()
    {
        SharedObject2.GetInstance().g_SkillAniPlaying = true;
    }
     public void EndSkillAct()
    {
        SharedObject2.GetInstance().g_SkillAniPlaying = false;
    }
    /// <summary>
    /// Stops vibration through the AndroidComBase component on the object named UnityCom, which
    /// must be active for GameObject.Find to return it.
    /// </summary>
    public void EndJerkAndAttackVib()
    {
        GameObject.Find("UnityCom").GetComponent<AndroidComBase>().StopVibrator();
    }

    /// <summary>
    /// These three end hooks have empty bodies, so calling them changes no state.
    /// </summary>
    public void EndTensionAni()
    {

    }
    public void EndPerfectHoldOverAni()
    {

    }
    public void EndPerfectSucccesAni()
    {

    }

    /// <summary>
    /// Turns on the tutorial camera. Only while an active Ingame object exists, it hides the three
    /// alarm children and their popup_alarm parent under Tutorial. It then passes the tip label to
    /// GlobalFunc.ShowTutorial.
    /// </summary>
    public void SuperRaidGuideEvent()
    {
        // Tutorial_TextBox must be active to be found by GameObject.Find, but FindChild still
        // reaches its Camera child while that child is inactive, which is why it can be switched
        // on here.
        GameObject tutorial_Camera = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
        tutorial_Camera.SetActive(true);

        if (GameObject.Find("Ingame"))
        {
            GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
            GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
            GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
            GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
        }

        GlobalFunc.ShowTutorial("84", tutorial_Camera.transform.FindChild("Anchor/TutorialTip/Panel_Tip/Label_tip").gameObject);
    }

    /// <summary>
    /// Builds the post-cast panel from SharedObject2 flags. It hides every sub-effect, shows the
    /// casting result, ground bait and bait rows the flags select, moves the visible rows up into
    /// the slots, fills their sprites, and finally clears the flags and IDs it consumed.
    /// </summary>
    public void ShowCastingEffect()
    {

        // A pending g_CasttingFalse skips the whole display once and clears only itself; the
        // casting and bait flags stay set and are used by the next call.
        if (SharedObject2.GetInstance().g_CasttingFalse)
        {
            SharedObject2.GetInstance().g_CasttingFalse = false;
            return;
        }

        GameObject effectRoot = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui/Anchor/PanelEffect/Casting_After_Effect").gameObject;

        // Three row slots at the same z, 90 units apart on y (40, -50, -140). Each visible row
        // takes the next free slot from the top.
        Vector3 st_Pos = new Vector3(0f, 40f, -680f);
        Vector3 nd_Pos = new Vector3(0f, -50f, -680f);
        Vector3 rd_Pos = new Vector3(0f, -140f, -680f);

       // Every row starts in its default slot, so leftover positions from an earlier call don't
       // matter; the branches below move a row up when a row above it is hidden.
       effectRoot.transform.FindChild("1_Casting").localPosition =  st_Pos;
        effectRoot.transform.FindChild("2_Gbait").localPosition = nd_Pos;
        effectRoot.transform.FindChild("3_Bait").localPosition = rd_Pos;


        // Hide every sub-effect first, so that only the ones selected by this call's flags end up
        // visible.
        effectRoot.transform.FindChild("1_Casting/NiceCasting").gameObject.SetActive(false);
        effectRoot.transform.FindChild("1_Casting/BigFishCasting").gameObject.SetActive(false);
        effectRoot.transform.FindChild("2_Gbait/Gbait").gameObject.SetActive(false);
        effectRoot.transform.FindChild("3_Bait/Conform_Stage").gameObject.SetActive(false);
        effectRoot.transform.FindChild("3_Bait/Noconform_Stage").gameObject.SetActive(false);

        // Luck takes precedence over nice: with both flags set, only BigFishCasting shows.
        // Example: luck cast, no ground bait and a stage bait put the casting row at y 40 and
        // Conform_Stage at y -50.
        if (SharedObject2.GetInstance().g_NiceCasting || SharedObject2.GetInstance().g_LuckCasting)
        {
            if (SharedObject2.GetInstance().g_LuckCasting)
            {
                effectRoot.transform.FindChild("1_Casting/BigFishCasting").gameObject.SetActive(true);
                effectRoot.transform.FindChild("1_Casting").localPosition = st_Pos;
            }
            else if (SharedObject2.GetInstance().g_NiceCasting)
            {
                effectRoot.transform.FindChild("1_Casting/NiceCasting").gameObject.SetActive(true);
                effectRoot.transform.FindChild("1_Casting").localPosition = st_Pos;
            }
            
            // With a casting row shown, ground bait fills the second slot and bait the third.
            if (SharedObject2.GetInstance().g_UseGBait)
            {
                effectRoot.transform.FindChild("2_Gbait/Gbait").gameObject.SetActive(true);
                effectRoot.transform.FindChild("2_Gbait").localPosition = nd_Pos;

                // The ground-bait sprite name is the stored ID itself, while the bait sprite below
                // comes from a table lookup.
                effectRoot.transform.FindChild("2_Gbait/Gbait/ItemGbait").gameObject.GetComponent<UISprite>().spriteName = SharedObject2.GetInstance().g_UseGBaitID;
                effectRoot.transform.FindChild("2_Gbait/Gbait/Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_UseGBaitGrade);
                if (SharedObject2.GetInstance().g_UseBait)
                {
                    // g_StageBait selects which bait variant shows, Conform_Stage or
                    // Noconform_Stage; both are filled the same way and differ only in the child
                    // path.
                    if (SharedObject2.GetInstance().g_StageBait)
                    {
                        effectRoot.transform.FindChild("3_Bait/Conform_Stage").gameObject.SetActive(true);
                        effectRoot.transform.FindChild("3_Bait").localPosition = rd_Pos;

                        List<BaitInfo> temp_baitList = SharedObject2.GetInstance().baitList;
                        Hashtable temp_HashTable = SharedObject2.GetInstance().HashTableBait;

                        // HashTableBait maps the bait ID to an index into baitList. An ID absent
                        // from the table yields null, which Convert.ToInt32 turns into 0, so the
                        // first entry's icon is shown; an index past the list's end throws.
                        int temp_index = Convert.ToInt32(temp_HashTable[SharedObject2.GetInstance().g_UseBaitID]);
                        string itemIcon = temp_baitList[temp_index].Item_Icon;

                        effectRoot.transform.FindChild("3_Bait/Conform_Stage/ItemBait").gameObject.GetComponent<UISprite>().spriteName = itemIcon;
                        effectRoot.transform.FindChild("3_Bait/Conform_Stage/Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_UseBaitGrade);

                    }
                    else
                    {
                        effectRoot.transform.FindChild("3_Bait/Noconform_Stage").gameObject.SetActive(true);
                        effectRoot.transform.FindChild("3_Bait").localPosition = rd_Pos;

                        List<BaitInfo> temp_baitList = SharedObject2.GetInstance().baitList;
                        Hashtable temp_HashTable = SharedObject2.GetInstance().HashTableBait;

                        int temp_index = Convert.ToInt32(temp_HashTable[SharedObject2.GetInstance().g_UseBaitID]);
                        string itemIcon = temp_baitList[temp_index].Item_Icon;
                        effectRoot.transform.FindChild("3_Bait/Noconform_Stage/ItemBait").gameObject.GetComponent<UISprite>().spriteName = itemIcon;
                        effectRoot.transform.FindChild("3_Bait/Noconform_Stage/Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_UseBaitGrade);
                    }
                }
                else
                {
                    // Both bait variants were already hidden above; this keeps them off when no
                    // bait is used.
                    effectRoot.transform.FindChild("3_Bait/Conform_Stage").gameObject.SetActive(false);
                    effectRoot.transform.FindChild("3_Bait/Noconform_Stage").gameObject.SetActive(false);
                }
            }
            else
            {
                // No ground bait, so the bait row moves up into the second slot, right under the
                // casting result.
                if (SharedObject2.GetInstance().g_UseBait)
                {
                    if (SharedObject2.GetInstance().g_StageBait)
                    {
                        effectRoot.transform.FindChild("3_Bait/Conform_Stage").gameObject.SetActive(true);
                        effectRoot.transform.FindChild("3_Bait").localPosition = nd_Pos;

                        List<BaitInfo> temp_baitList = SharedObject2.GetInstance().baitList;
                        Hashtable temp_HashTable = SharedObject2.GetInstance().HashTableBait;

                        int temp_index = Convert.ToInt32(temp_HashTable[SharedObject2.GetInstance().g_UseBaitID]);
                        string itemIcon = temp_baitList[temp_index].Item_Icon;
                        effectRoot.transform.FindChild("3_Bait/Conform_Stage/ItemBait").gameObject.GetComponent<UISprite>().spriteName = itemIcon;
                        effectRoot.transform.FindChild("3_Bait/Conform_Stage/Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_UseBaitGrade);

                    }
                    else
                    {
                        effectRoot.transform.FindChild("3_Bait/Noconform_Stage").gameObject.SetActive(true);
                        effectRoot.transform.FindChild("3_Bait").localPosition = nd_Pos;

                        List<BaitInfo> temp_baitList = SharedObject2.GetInstance().baitList;
                        Hashtable temp_HashTable = SharedObject2.GetInstance().HashTableBait;

                        int temp_index = Convert.ToInt32(temp_HashTable[SharedObject2.GetInstance().g_UseBaitID]);
                        string itemIcon = temp_baitList[temp_index].Item_Icon;
                        effectRoot.transform.FindChild("3_Bait/Noconform_Stage/ItemBait").gameObject.GetComponent<UISprite>().spriteName = itemIcon;
                        effectRoot.transform.FindChild("3_Bait/Noconform_Stage/Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_UseBaitGrade);
                    }
                }
                else
                {
                    effectRoot.transform.FindChild("3_Bait/Conform_Stage").gameObject.SetActive(false);
                    effectRoot.transform.FindChild("3_Bait/Noconform_Stage").gameObject.SetActive(false);
                }
            }
        }
        else
        {
            // No casting row: ground bait takes the top slot, and bait, if any, takes the second.
            if (SharedObject2.GetInstance().g_UseGBait)
            {
                effectRoot.transform.FindChild("2_Gbait/Gbait").gameObject.SetActive(true);
                effectRoot.transform.FindChild("2_Gbait").localPosition = st_Pos;

                effectRoot.transform.FindChild("2_Gbait/Gbait/ItemGbait").gameObject.GetComponent<UISprite>().spriteName = SharedObject2.GetInstance().g_UseGBaitID;
                effectRoot.transform.FindChild("2_Gbait/Gbait/Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_UseGBaitGrade);
                if (SharedObject2.GetInstance().g_UseBait)
                {
                    if (SharedObject2.GetInstance().g_StageBait)
                    {
                        effectRoot.transform.FindChild("3_Bait/Conform_Stage").gameObject.SetActive(true);
                        effectRoot.transform.FindChild("3_Bait").localPosition = nd_Pos;

                        List<BaitInfo> temp_baitList = SharedObject2.GetInstance().baitList;
                        Hashtable temp_HashTable = SharedObject2.GetInstance().HashTableBait;

                        int temp_index = Convert.ToInt32(temp_HashTable[SharedObject2.GetInstance().g_UseBaitID]);
                        string itemIcon = temp_baitList[temp_index].Item_Icon;

                        effectRoot.transform.FindChild("3_Bait/Conform_Stage/ItemBait").gameObject.GetComponent<UISprite>().spriteName = itemIcon;
                        effectRoot.transform.FindChild("3_Bait/Conform_Stage/Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_UseBaitGrade);

                    }
                    else
                    {
                        effectRoot.transform.FindChild("3_Bait/Noconform_Stage").gameObject.SetActive(true);
                        effectRoot.transform.FindChild("3_Bait").localPosition = nd_Pos;

                        List<BaitInfo> temp_baitList = SharedObject2.GetInstance().baitList;
                        Hashtable temp_HashTable = SharedObject2.GetInstance().HashTableBait;

                        int temp_index = Convert.ToInt32(temp_HashTable[SharedObject2.GetInstance().g_UseBaitID]);
                        string itemIcon = temp_baitList[temp_index].Item_Icon;
                        effectRoot.transform.FindChild("3_Bait/Noconform_Stage/ItemBait").gameObject.GetComponent<UISprite>().spriteName = itemIcon;
                        effectRoot.transform.FindChild("3_Bait/Noconform_Stage/Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_UseBaitGrade);
                    }
                }
                else
                {
                    effectRoot.transform.FindChild("3_Bait/Conform_Stage").gameObject.SetActive(false);
                    effectRoot.transform.FindChild("3_Bait/Noconform_Stage").gameObject.SetActive(false);
                }
            }
            else if (SharedObject2.GetInstance().g_UseBait)
            {
                if (SharedObject2.GetInstance().g_StageBait)
                {
                    effectRoot.transform.FindChild("3_Bait/Conform_Stage").gameObject.SetActive(true);
                    effectRoot.transform.FindChild("3_Bait").localPosition = st_Pos;

                    List<BaitInfo> temp_baitList = SharedObject2.GetInstance().baitList;
                    Hashtable temp_HashTable = SharedObject2.GetInstance().HashTableBait;

                    int temp_index = Convert.ToInt32(temp_HashTable[SharedObject2.GetInstance().g_UseBaitID]);
                    string itemIcon = temp_baitList[temp_index].Item_Icon;
                    effectRoot.transform.FindChild("3_Bait/Conform_Stage/ItemBait").gameObject.GetComponent<UISprite>().spriteName = itemIcon;
                    effectRoot.transform.FindChild("3_Bait/Conform_Stage/Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_UseBaitGrade);
                }
                else
                {
                    effectRoot.transform.FindChild("3_Bait/Noconform_Stage").gameObject.SetActive(true);
                    effectRoot.transform.FindChild("3_Bait").localPosition = st_Pos;

                    List<BaitInfo> temp_baitList = SharedObject2.GetInstance().baitList;
                    Hashtable temp_HashTable = SharedObject2.GetInstance().HashTableBait;

                    int temp_index = Convert.ToInt32(temp_HashTable[SharedObject2.GetInstance().g_UseBaitID]);
                    string itemIcon = temp_baitList[temp_index].Item_Icon;
                    effectRoot.transform.FindChild("3_Bait/Noconform_Stage/ItemBait").gameObject.GetComponent<UISprite>().spriteName = itemIcon;
                    effectRoot.transform.FindChild("3_Bait/Noconform_Stage/Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_UseBaitGrade);
                }
            }
            else
            {
                effectRoot.transform.FindChild("3_Bait/Conform_Stage").gameObject.SetActive(false);
                effectRoot.transform.FindChild("3_Bait/Noconform_Stage").gameObject.SetActive(false);
            }
        }

        // Consume the one-shot inputs so that a later call shows no rows unless the flags are set
        // again. The grade values are left as they are; they are read only when their flags are
        // set.
        SharedObject2.GetInstance().g_NiceCasting = false;
        SharedObject2.GetInstance().g_LuckCasting = false;

        SharedObject2.GetInstance().g_UseGBaitID = string.Empty;
        SharedObject2.GetInstance().g_UseGBait = false;

        SharedObject2.GetInstance().g_StageBait = false;

        SharedObject2.GetInstance().g_UseBaitID = string.Empty;
        SharedObject2.GetInstance().g_UseBait = false;
        
        // Runs only when g_LastGBaitFlage is set and m_ChumQty is exactly the empty string (null
        // does not match). It clears the selected ground-bait name and calls SetInventory(true) on
        // the Ingame component, which needs an active Ingame object. Clearing the flag afterwards
        // makes this happen once per setting.
        if (SharedObject2.GetInstance().g_LastGBaitFlage && FishingSupplyInfo.m_ChumQty == string.Empty)
        {
            useSelectInfo.mGBaitName = string.Empty;
            GameObject.Find("Ingame").GetComponent<Ingame>().SetInventory(true);
            SharedObject2.GetInstance().g_LastGBaitFlage = false;
        }
    }

}

/// <summary>
/// Holds a file name, an access index and a catch count as public fields with no logic; a new
/// instance starts with null and two zeros.
/// </summary>
public class Param2
{
    public string filename;
    public int AccessIdx;
    public int catchcount;
}

/// <summary>
/// Pairs a file name with a GameObject reference; both fields start null and nothing here checks
/// them.
/// </summary>
public class Param2Ani
{
    public string filename;
    public GameObject tObject;
}
