/*
 * Loads a male or female animation clip for each entry in the XML animation table onto the
 * player's character. It then runs timed transitions between animation indices. PlayAnimation is
 * the entry point: it cross-fades to the clip for an index and gender, then NextAnimationCheck
 * starts a timer for a follow-up index and GbaitAnimationCheck starts a separate timed phase for
 * index 7. Update compares Time.time with those start times every frame, plays the follow-ups,
 * toggles Ingame objects and sounds, and after ten seconds of index 0 plays index 1 or 2.
 * ShowBuffIcon lays out icon rows from SharedObject2 flags and then clears those flags.
 */
using UnityEngine;

public class cCharacterAnimation : MonoBehaviour
{
    /// <summary>
    /// Idle timer: set when index 0 plays and cleared by any other index; Update plays index 1 or 2
    /// once fIdlestartTime is more than 10 seconds in the past.
    /// </summary>
    private bool bIdleStart;
    private float fIdlestartTime;
    /// <summary>
    /// Delay in seconds, counted from m_tStartAniTime, before Update plays m_iNextIndex;
    /// NextAnimationCheck sets it from the clip length minus a per-index trim.
    /// </summary>
    private float m_tChangeAnimation;
    /// <summary>
    /// Fixed time after index 7 starts at which Update hides gbait_effect, resets the float's wait
    /// time and ends the gbait phase.
    /// </summary>
    private float m_tGbaitChangeAnimation;
    private string m_sCurrAniname = string.Empty;
    /// <summary>
    /// Cross-fade times passed to CrossFade: the 1.1 value is used for index 28 only, the 0.5 value
    /// for indices not listed for an instant switch.
    /// </summary>
    private float Edit_flag_blend_small_value = 1.1f;
    private float Edit_flag_blend_many_value = 0.5f;
    /// <summary>
    /// Time after index 7 starts at which Update plays index 9 and shows the gbait effects; set to
    /// the index 7 clip length minus 0.5 seconds.
    /// </summary>
    private float fGbaitCharacterAnimation;
    private float m_tStartAniTime;
    /// <summary>
    /// True from the moment NextAnimationCheck starts a follow-up timer until Update fires it;
    /// Update clears it before deciding whether to play, so a follow-up that is blocked is dropped,
    /// not retried.
    /// </summary>
    private bool m_bStartAnimation;
    private float m_tStartGbaitAniTime;
    /// <summary>
    /// True for the whole gbait phase, from index 7 until m_tGbaitChangeAnimation elapses; Update's
    /// gbait branch runs only while it is set.
    /// </summary>
    private bool m_bGbaitAnimation;
    /// <summary>
    /// Makes sure sound 14 plays only once per gbait phase; GbaitAnimationCheck sets it again each
    /// time index 7 plays.
    /// </summary>
    private bool m_BaitSoundFlage = true;
    /// <summary>
    /// One-shot guard for the index 9 and effect block in Update, so that block runs at most once
    /// per gbait phase unless g_Retry sends it back for another frame.
    /// </summary>
    private bool baitani;
    /// <summary>
    /// Last index passed to PlayAnimation with a valid XML entry, returned by GetCurAninameIndex;
    /// -1 until the first such call.
    /// </summary>
    private int m_iPlayIndex = -1;
    /// <summary>
    /// Follow-up index chosen by NextAnimationCheck; it keeps its old value for indices with no
    /// follow-up.
    /// </summary>
    private int m_iNextIndex = -1;

    // skeleton = the root object which owns the animatinos.
    private Animation characterAnimation;

    //CastingAfterEffect
    GameObject m_CastingAfterEffect;

    /// <summary>
    /// Three vertical slots, 90 units apart (y = 40, -50, -140), for the casting, gbait and bait
    /// icon rows; ShowBuffIcon moves each visible row into the next free slot so the rows stack
    /// without gaps.
    /// </summary>
    Vector3 m_EffectPos1;
    Vector3 m_EffectPos2;
    Vector3 m_EffectPos3;

    void Awake()
    {
        m_EffectPos1 = new Vector3(0, 40, -680);
        m_EffectPos2 = new Vector3(0, -50, -680);
        m_EffectPos3 = new Vector3(0, -140, -680);

        // Index into m_sAnimationName: 0 picks the male clip name and 1 the female one.
        byte byGender = 0;
        bool bLoop;

        // Gender starts from the stored character; SharedObject2.CharacterGender overrides it when
        // it is exactly "M" or "F", and any other value keeps the character's own flag.
        bool bCharacterGender = GameDataObject.GetInstance().m_MyCharacter.GetGender();
        characterAnimation = GameDataObject.GetInstance().m_MyCharacter.GetCharacterObject().animation;
        int count = XmlDatabase.GetInstance().GetAnimationInfoCount();

        if (SharedObject2.GetInstance().CharacterGender == "M")
        {
            bCharacterGender = true;
        }
        else if (SharedObject2.GetInstance().CharacterGender == "F")
        {
            bCharacterGender = false;
        }


        // Loop index i is the same index PlayAnimation later passes to GetAnimationInfo, so clip
        // names line up between the two methods.
        for ( int i = 0; i < count; ++i )
        {
            stAnimation pAnim = XmlDatabase.GetInstance().GetAnimationInfo(i);

            bLoop = pAnim.m_bLoop;

            if ( bCharacterGender )       byGender = 0;  // man
            else                         byGender = 1;  // female

            AnimationClip animClip;
            if (bCharacterGender)
                animClip = XmlDatabase.GetInstance().GetAnimationOjbect(eAniType.eAniType_Male, i);
            else
                animClip = XmlDatabase.GetInstance().GetAnimationOjbect(eAniType.eAniType_Female, i);

            // An entry with no clip for this gender gets no clip under its name; PlayAnimation
            // still cross-fades to that name when asked for the index.
            if (animClip == null)
                continue;

            // The clip is registered under its gender-specific name, the same string PlayAnimation
            // and NextAnimationCheck use for CrossFade and GetClip.
            characterAnimation.AddClip( animClip, pAnim.m_sAnimationName[(int)byGender] );
            // Wrap mode comes from the XML loop flag; it is set through this component's own
            // GameObject, which is the character object when the component was attached by
            // cCharacterBase.SetCharacterObject.
            if ( bLoop )    animation[pAnim.m_sAnimationName[(int)byGender]].wrapMode = WrapMode.Loop;
            else            animation[pAnim.m_sAnimationName[(int)byGender]].wrapMode = WrapMode.Once;
        }
    }

    void Start()
    {
        // The effect panel is looked up once by its path in the UI hierarchy, which must exist by
        // the time Start runs; ShowBuffIcon uses only this cached reference.
        m_CastingAfterEffect = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui/Anchor/PanelEffect/Casting_After_Effect").gameObject;
    }

    /// <summary>
    /// Lays out up to three icon rows (casting, gbait, bait) after a cast. Every row is first
    /// hidden and put back in its default slot. Each row whose flag is set is then shown in the
    /// next free slot. Example: no casting flag, gbait and bait used puts gbait in slot 1 and bait
    /// in slot 2. PlayAnimation calls this for index 9 only when g_UseGBait is false.
    /// </summary>
    void ShowBuffIcon()
    {
        m_CastingAfterEffect.transform.FindChild("1_Casting").transform.localPosition = m_EffectPos1;
        m_CastingAfterEffect.transform.FindChild("2_Gbait").transform.localPosition = m_EffectPos2;
        m_CastingAfterEffect.transform.FindChild("3_Bait").transform.localPosition = m_EffectPos3;

        // All five variant objects are hidden first, so only those enabled below are visible,
        // whatever the previous call showed.
        m_CastingAfterEffect.transform.FindChild("1_Casting/NiceCasting").gameObject.SetActive(false);
        m_CastingAfterEffect.transform.FindChild("1_Casting/BigFishCasting").gameObject.SetActive(false);
        m_CastingAfterEffect.transform.FindChild("2_Gbait/Gbait").gameObject.SetActive(false);
        m_CastingAfterEffect.transform.FindChild("3_Bait/Conform_Stage").gameObject.SetActive(false);
        m_CastingAfterEffect.transform.FindChild("3_Bait/Noconform_Stage").gameObject.SetActive(false);

        // The casting row takes slot 1 when either flag is set; the lucky variant wins when both
        // flags are set.
        if (SharedObject2.GetInstance().g_NiceCasting || SharedObject2.GetInstance().g_LuckCasting)
        {
            if (SharedObject2.GetInstance().g_LuckCasting)
            {
                m_CastingAfterEffect.transform.FindChild("1_Casting/BigFishCasting").gameObject.SetActive(true);
                m_CastingAfterEffect.transform.FindChild("1_Casting").transform.localPosition = m_EffectPos1;
            }
            else
            {
                m_CastingAfterEffect.transform.FindChild("1_Casting/NiceCasting").gameObject.SetActive(true);
                m_CastingAfterEffect.transform.FindChild("1_Casting").transform.localPosition = m_EffectPos1;
            }

            // With a casting row shown, gbait takes slot 2 and bait takes slot 3, or slot 2 if
            // there is no gbait.
            if (SharedObject2.GetInstance().g_UseGBait)
            {
                m_CastingAfterEffect.transform.FindChild("2_Gbait/Gbait").gameObject.SetActive(true);
                m_CastingAfterEffect.transform.FindChild("2_Gbait").transform.localPosition = m_EffectPos2;

                // The gbait sprite name is the gbait ID itself, while the grade frame comes from
                // GlobalFunc.GetGradeIconByGrade.
                m_CastingAfterEffect.transform.FindChild("2_Gbait/Gbait/ItemGbait").gameObject.GetComponent<UISprite>().spriteName = SharedObject2.GetInstance().g_UseGBaitID;
                m_CastingAfterEffect.transform.FindChild("2_Gbait/Gbait/Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_UseGBaitGrade);

                if (SharedObject2.GetInstance().g_UseBait)
                {
                    // g_StageBait picks the Conform_Stage or Noconform_Stage variant; both get the
                    // same icon and grade sprite.
                    if (SharedObject2.GetInstance().g_StageBait)
                    {
                        m_CastingAfterEffect.transform.FindChild("3_Bait/Conform_Stage").gameObject.SetActive(true);
                        m_CastingAfterEffect.transform.FindChild("3_Bait").transform.localPosition = m_EffectPos3;

                        // HashTableBait maps the bait ID to an index into baitList;
                        // Convert.ToInt32 turns a missing key (null) into 0, so an unknown ID
                        // shows the first list entry's icon.
                        System.Collections.Generic.List<BaitInfo> FishingItemList = SharedObject2.GetInstance().baitList;
                        System.Collections.Hashtable elBInfo1 = SharedObject2.GetInstance().HashTableBait;
                        int nBInfoListKey1 = System.Convert.ToInt32(elBInfo1[SharedObject2.GetInstance().g_UseBaitID]);
                        
                        string SelectItemIcon = FishingItemList[nBInfoListKey1].Item_Icon;

                        m_CastingAfterEffect.transform.FindChild("3_Bait/Conform_Stage/ItemBait").gameObject.GetComponent<UISprite>().spriteName = SelectItemIcon;
                        m_CastingAfterEffect.transform.FindChild("3_Bait/Conform_Stage/Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_UseBaitGrade);
                    }
                    else
                    {
                        m_CastingAfterEffect.transform.FindChild("3_Bait/Noconform_Stage").gameObject.SetActive(true);
                        m_CastingAfterEffect.transform.FindChild("3_Bait").transform.localPosition = m_EffectPos3;

                        System.Collections.Generic.List<BaitInfo> FishingItemList = SharedObject2.GetInstance().baitList;
                        System.Collections.Hashtable elBInfo1 = SharedObject2.GetInstance().HashTableBait;
                        int nBInfoListKey1 = System.Convert.ToInt32(elBInfo1[SharedObject2.GetInstance().g_UseBaitID]);
                        
                        string SelectItemIcon = FishingItemList[nBInfoListKey1].Item_Icon;

                        m_CastingAfterEffect.transform.FindChild("3_Bait/Noconform_Stage/ItemBait").gameObject.GetComponent<UISprite>().spriteName = SelectItemIcon;
                        m_CastingAfterEffect.transform.FindChild("3_Bait/Noconform_Stage/Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_UseBaitGrade);
                    }
                }
                else
                {
                    // With no bait, both bait variants stay hidden, as they already are after the
                    // reset above.
                    m_CastingAfterEffect.transform.FindChild("3_Bait/Conform_Stage").gameObject.SetActive(false);
                    m_CastingAfterEffect.transform.FindChild("3_Bait/Noconform_Stage").gameObject.SetActive(false);
                }
            }
            else
            {
                if (SharedObject2.GetInstance().g_UseBait)
                {
                    if (SharedObject2.GetInstance().g_StageBait)
                    {
                        m_CastingAfterEffect.transform.FindChild("3_Bait/Conform_Stage").gameObject.SetActive(true);
                        // No gbait row here, so bait moves up into slot 2 directly under the
                        // casting row.
                        m_CastingAfterEffect.transform.FindChild("3_Bait").transform.localPosition = m_EffectPos2;

                        System.Collections.Generic.List<BaitInfo> FishingItemList = SharedObject2.GetInstance().baitList;
                        System.Collections.Hashtable elBInfo1 = SharedObject2.GetInstance().HashTableBait;
                        int nBInfoListKey1 = System.Convert.ToInt32(elBInfo1[SharedObject2.GetInstance().g_UseBaitID]);
                        
                        string SelectItemIcon = FishingItemList[nBInfoListKey1].Item_Icon;

                        m_CastingAfterEffect.transform.FindChild("3_Bait/Conform_Stage/ItemBait").gameObject.GetComponent<UISprite>().spriteName = SelectItemIcon;
                        m_CastingAfterEffect.transform.FindChild("3_Bait/Conform_Stage/Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_UseBaitGrade);
                    }
                    else
                    {
                        m_CastingAfterEffect.transform.FindChild("3_Bait/Noconform_Stage").gameObject.SetActive(true);
                        m_CastingAfterEffect.transform.FindChild("3_Bait").transform.localPosition = m_EffectPos2;

                        System.Collections.Generic.List<BaitInfo> FishingItemList = SharedObject2.GetInstance().baitList;
                        System.Collections.Hashtable elBInfo1 = SharedObject2.GetInstance().HashTableBait;
                        int nBInfoListKey1 = System.Convert.ToInt32(elBInfo1[SharedObject2.GetInstance().g_UseBaitID]);

                        string SelectItemIcon = FishingItemList[nBInfoListKey1].Item_Icon;

                        m_CastingAfterEffect.transform.FindChild("3_Bait/Noconform_Stage/ItemBait").gameObject.GetComponent<UISprite>().spriteName = SelectItemIcon;
                        m_CastingAfterEffect.transform.FindChild("3_Bait/Noconform_Stage/Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_UseBaitGrade);
                    }
                }
                else
                {
                    m_CastingAfterEffect.transform.FindChild("3_Bait/Conform_Stage").gameObject.SetActive(false);
                    m_CastingAfterEffect.transform.FindChild("3_Bait/Noconform_Stage").gameObject.SetActive(false);
                }
            }
        }
        else
        {
            // Without a casting row, gbait takes slot 1 and bait slot 2; with bait alone, bait
            // takes slot 1.
            if (SharedObject2.GetInstance().g_UseGBait)
            {
                m_CastingAfterEffect.transform.FindChild("2_Gbait/Gbait").gameObject.SetActive(true);
                m_CastingAfterEffect.transform.FindChild("2_Gbait").transform.localPosition = m_EffectPos1;

                m_CastingAfterEffect.transform.FindChild("2_Gbait/Gbait/ItemGbait").gameObject.GetComponent<UISprite>().spriteName = SharedObject2.GetInstance().g_UseGBaitID;
                m_CastingAfterEffect.transform.FindChild("2_Gbait/Gbait/Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_UseGBaitGrade);

                if (SharedObject2.GetInstance().g_UseBait)
                {
                    if (SharedObject2.GetInstance().g_StageBait)
                    {
                        m_CastingAfterEffect.transform.FindChild("3_Bait/Conform_Stage").gameObject.SetActive(true);
                        m_CastingAfterEffect.transform.FindChild("3_Bait").transform.localPosition = m_EffectPos2;

                        System.Collections.Generic.List<BaitInfo> FishingItemList = SharedObject2.GetInstance().baitList;
                        System.Collections.Hashtable elBInfo1 = SharedObject2.GetInstance().HashTableBait;
                        int nBInfoListKey1 = System.Convert.ToInt32(elBInfo1[SharedObject2.GetInstance().g_UseBaitID]);
                        
                        string SelectItemIcon = FishingItemList[nBInfoListKey1].Item_Icon;

                        m_CastingAfterEffect.transform.FindChild("3_Bait/Conform_Stage/ItemBait").gameObject.GetComponent<UISprite>().spriteName = SelectItemIcon;
                        m_CastingAfterEffect.transform.FindChild("3_Bait/Conform_Stage/Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_UseBaitGrade);
                    }
                    else
                    {
                        m_CastingAfterEffect.transform.FindChild("3_Bait/Noconform_Stage").gameObject.SetActive(true);
                        m_CastingAfterEffect.transform.FindChild("3_Bait").transform.localPosition = m_EffectPos2;

                        System.Collections.Generic.List<BaitInfo> FishingItemList = SharedObject2.GetInstance().baitList;
                        System.Collections.Hashtable elBInfo1 = SharedObject2.GetInstance().HashTableBait;
                        int nBInfoListKey1 = System.Convert.ToInt32(elBInfo1[SharedObject2.GetInstance().g_UseBaitID]);
                        
                        string SelectItemIcon = FishingItemList[nBInfoListKey1].Item_Icon;

                        m_CastingAfterEffect.transform.FindChild("3_Bait/Noconform_Stage/ItemBait").gameObject.GetComponent<UISprite>().spriteName = SelectItemIcon;
                        m_CastingAfterEffect.transform.FindChild("3_Bait/Noconform_Stage/Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_UseBaitGrade);
                    }
                }
                else
                {
                    m_CastingAfterEffect.transform.FindChild("3_Bait/Conform_Stage").gameObject.SetActive(false);
                    m_CastingAfterEffect.transform.FindChild("3_Bait/Noconform_Stage").gameObject.SetActive(false);
                }
            }
            else
            {
                if (SharedObject2.GetInstance().g_UseBait)
                {
                    if (SharedObject2.GetInstance().g_StageBait)
                    {
                        m_CastingAfterEffect.transform.FindChild("3_Bait/Conform_Stage").gameObject.SetActive(true);
                        // Bait alone is shown in the top slot.
                        m_CastingAfterEffect.transform.FindChild("3_Bait").transform.localPosition = m_EffectPos1;

                        System.Collections.Generic.List<BaitInfo> FishingItemList = SharedObject2.GetInstance().baitList;
                        System.Collections.Hashtable elBInfo1 = SharedObject2.GetInstance().HashTableBait;
                        int nBInfoListKey1 = System.Convert.ToInt32(elBInfo1[SharedObject2.GetInstance().g_UseBaitID]);
                        
                        string SelectItemIcon = FishingItemList[nBInfoListKey1].Item_Icon;

                        m_CastingAfterEffect.transform.FindChild("3_Bait/Conform_Stage/ItemBait").gameObject.GetComponent<UISprite>().spriteName = SelectItemIcon;
                        m_CastingAfterEffect.transform.FindChild("3_Bait/Conform_Stage/Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_UseBaitGrade);
                    }
                    else
                    {
                        m_CastingAfterEffect.transform.FindChild("3_Bait/Noconform_Stage").gameObject.SetActive(true);
                        m_CastingAfterEffect.transform.FindChild("3_Bait").transform.localPosition = m_EffectPos1;

                        System.Collections.Generic.List<BaitInfo> FishingItemList = SharedObject2.GetInstance().baitList;
                        System.Collections.Hashtable elBInfo1 = SharedObject2.GetInstance().HashTableBait;
                        int nBInfoListKey1 = System.Convert.ToInt32(elBInfo1[SharedObject2.GetInstance().g_UseBaitID]);
                        
                        string SelectItemIcon = FishingItemList[nBInfoListKey1].Item_Icon;

                        m_CastingAfterEffect.transform.FindChild("3_Bait/Noconform_Stage/ItemBait").gameObject.GetComponent<UISprite>().spriteName = SelectItemIcon;
                        m_CastingAfterEffect.transform.FindChild("3_Bait/Noconform_Stage/Icon_grade").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(SharedObject2.GetInstance().g_UseBaitGrade);
                    }
                }
                else
                {
                    m_CastingAfterEffect.transform.FindChild("3_Bait/Conform_Stage").gameObject.SetActive(false);
                    m_CastingAfterEffect.transform.FindChild("3_Bait/Noconform_Stage").gameObject.SetActive(false);
                }
            }
        }

        // The flags are consumed here, so a later call shows nothing until they are set again for
        // the next cast.
        SharedObject2.GetInstance().g_NiceCasting = false;
        SharedObject2.GetInstance().g_LuckCasting = false;

        SharedObject2.GetInstance().g_UseGBaitID = string.Empty;
        SharedObject2.GetInstance().g_UseGBait = false;

        SharedObject2.GetInstance().g_StageBait = false;
        SharedObject2.GetInstance().g_UseBaitID = string.Empty;
        SharedObject2.GetInstance().g_UseBait = false;
    }

    void Update()
    {
        // Gbait phase, started by index 7 in GbaitAnimationCheck; all three timings below are
        // measured from m_tStartGbaitAniTime.
        if (m_bGbaitAnimation)
        {
            if (baitani == true)
            {
                // Example: a 3.0 second index 7 clip gives fGbaitCharacterAnimation 2.5, so this
                // fires 2.5 seconds after index 7 began.
                if (m_tStartGbaitAniTime + fGbaitCharacterAnimation <= Time.time)
                {
                    Debug.LogWarning("@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@:" + m_tStartGbaitAniTime + fGbaitCharacterAnimation);
                    // While bCatchfailWait is set, index 9 is not played, but the effects below
                    // still run.
                    if (!SharedObject2.GetInstance().bCatchfailWait)
                    {
                        PlayAnimation(9);
                    }

                    Debug.Log("SharedObject2.GetInstance().SelectItemIcon = " + SharedObject2.GetInstance().SelectItemIcon);

                    // g_Retry is consumed and Update returns before baitani is cleared, so on the
                    // next frame this block runs again (PlayAnimation(9) included) and goes on to
                    // the effects; the sound, end check and other timers are skipped this frame.
                    if (SharedObject2.GetInstance().g_Retry == true)
                    {
                        Debug.Log("Retry!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
                        SharedObject2.GetInstance().g_Retry = false;
                        return;
                    }

                    // Turns on the Ingame effect object that matches g_GBaitEffectID; an ID not
                    // listed activates nothing.
                    switch (SharedObject2.GetInstance().g_GBaitEffectID)
                    {
                        case "A2020_3_Gbait_1":
                            GameObject.Find("Ingame").GetComponent<Ingame>().m_A2020_3_Gbait_1.SetActive(true);                            
                            break;

                        case "A2030_3_Gbait_2":
                            GameObject.Find("Ingame").GetComponent<Ingame>().m_A2030_3_Gbait_2.SetActive(true); 
                            break;

                        case "A2040_3_Gbait_3":
                            GameObject.Find("Ingame").GetComponent<Ingame>().m_A2040_3_Gbait_3.SetActive(true);
                            break;

                        case "A2050_3_Gbait_4":
                            GameObject.Find("Ingame").GetComponent<Ingame>().m_A2050_3_Gbait_4.SetActive(true);
                            break;

                        case "A2060_3_Gbait_5":
                            GameObject.Find("Ingame").GetComponent<Ingame>().m_A2060_3_Gbait_5.SetActive(true);
                            break;

                        case "A7001_3_Gbait_1":
                            GameObject.Find("Ingame").GetComponent<Ingame>().m_A2060_3_Gbait_5.SetActive(true);
                            break;
                    }
                    

                // Hides the paddle for the current gender; a gender value other than "M" or "F"
                // leaves both paddles as they are.
                if (SharedObject2.GetInstance().CharacterGender == "M")
                {
                    GameObject.Find("Ingame").GetComponent<Ingame>().man_paddle.SetActive(false);
                }
                else
                {
                    if (SharedObject2.GetInstance().CharacterGender == "F")
                    {
                        GameObject.Find("Ingame").GetComponent<Ingame>().woman_paddle.SetActive(false);
                    }
                }

                baitani = false;
                }
            }

            // Sound 14 plays once, 2.6 seconds into the phase, through the LoopSoundManager
            // object's SoundScript.
            if (m_tStartGbaitAniTime + 2.6f <= Time.time && m_BaitSoundFlage == true)
            {
                GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(14, false);
                m_BaitSoundFlage = false;
            }

            // The phase ends 4.483 seconds after index 7: gbait_effect is hidden and, if a
            // Float-tagged object exists, its cFloatAnimation wait time is reset.
            if (m_tStartGbaitAniTime + m_tGbaitChangeAnimation <= Time.time)
            {
                GameObject.Find("Ingame").GetComponent<Ingame>().gbait_effect.SetActive(false);

                GameObject pFloat = GameObject.FindGameObjectWithTag("Float");
                if (pFloat != null)
                {
                    cFloatAnimation cFloat = pFloat.GetComponent<cFloatAnimation>();
                    cFloat.ResetWaitTime();
                }

                m_bGbaitAnimation = false;
            }
        }

        // Follow-up transition armed by NextAnimationCheck. A follow-up to index 9 is blocked by
        // bCatchfailWait; any other follow-up is blocked while Ingame.m_bStartLanding is true.
        if (m_bStartAnimation && m_tStartAniTime + m_tChangeAnimation <= Time.time)
        {
            m_bStartAnimation = false;
            if (m_iNextIndex == 9)
            {
                if (!SharedObject2.GetInstance().bCatchfailWait)
                {
                    PlayAnimation(m_iNextIndex);
                }
            }
            else
            {
                if (GameObject.Find("Ingame").GetComponent<Ingame>().m_bStartLanding == false)
                    PlayAnimation(m_iNextIndex);
            }
        }
        // Idle variation: Random.Range with int bounds excludes the upper bound, so this picks 1
        // or 2. Both lead back to 0 through NextAnimationCheck, and playing 0 restarts this timer,
        // so idle keeps cycling.
        if (bIdleStart == true)
        {

            if (fIdlestartTime + 10 < Time.time)
            {
                int random = Random.Range(1, 3);
                PlayAnimation(random);
                bIdleStart = false;
            }

        }
    }

    /// <summary>
    /// Maps the index just played to a follow-up and starts its timer. The mapping is 5 and 11 to
    /// 9; 1 to 4 to 0; 10 to 6; and 29 to 32 to 19 when BigTension is set, else 12. Any other index
    /// leaves the timer unarmed, so no follow-up happens.
    /// </summary>
    private void NextAnimationCheck(int iAniIndex, string aniname)
    {
        bool bCheck = false;

        if (iAniIndex == 5)
        {
            m_iNextIndex = 9;
            bCheck = true;
        }
        else if (iAniIndex == 11)
        {
            m_iNextIndex = 9;
            bCheck = true;
        }
        else if (iAniIndex == 1)
        {
            m_iNextIndex = 0;
            bCheck = true;
        }
        else if (iAniIndex == 2)
        {
            m_iNextIndex = 0;
            bCheck = true;
        }
        else if (iAniIndex == 3)
        {
            // For indices 3 and 4, a voice effect for the current gender plays only when the idle
            // character was touched (IsCharacterIdleTouch).
            Ingame Ingame_ref = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
            if (Ingame_ref.IsCharacterIdleTouch == true)
            {
                if (SharedObject2.GetInstance().CharacterGender == "M")
                {
                    SceneManager.GetInstance().PlayEffectSound(51);
                }
                else if (SharedObject2.GetInstance().CharacterGender == "F")
                {
                    SceneManager.GetInstance().PlayEffectSound(53);
                }
            }
            
            m_iNextIndex = 0;
            bCheck = true;
        }
        else if (iAniIndex == 4)
        {
            Ingame Ingame_ref = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
            if (Ingame_ref.IsCharacterIdleTouch == true)
            {
                if (SharedObject2.GetInstance().CharacterGender == "M")
                {
                    SceneManager.GetInstance().PlayEffectSound(52);
                }
                else if (SharedObject2.GetInstance().CharacterGender == "F")
                {
                    SceneManager.GetInstance().PlayEffectSound(54);
                }
            }
            
            m_iNextIndex = 0;
            bCheck = true;
        }
        else if (iAniIndex == 10)
        {
            m_iNextIndex = 6;
            bCheck = true;
        }
        else if (iAniIndex == 29)
        {
            if (SharedObject2.GetInstance().BigTension)
            {
                m_iNextIndex = 19;
            }
            else
            {
                m_iNextIndex = 12;
            }

            bCheck = true;
        }
        else if (iAniIndex == 30)
        {
            if (SharedObject2.GetInstance().BigTension)
            {
                m_iNextIndex = 19;
            }
            else
            {
                m_iNextIndex = 12;
            }

            bCheck = true;
        }
        else if (iAniIndex == 31)
        {
            if (SharedObject2.GetInstance().BigTension)
            {
                m_iNextIndex = 19;
            }
            else
            {
                m_iNextIndex = 12;
            }

            bCheck = true;
        }
        else if (iAniIndex == 32)
        {
            if (SharedObject2.GetInstance().BigTension)
            {
                m_iNextIndex = 19;
            }
            else
            {
                m_iNextIndex = 12;
            }

            bCheck = true;
        }

        // The delay is the clip length, trimmed so the next animation starts slightly before this
        // one ends. Example: a 2.0 second clip at index 1 gives 1.7 seconds, and the same clip at
        // index 11 gives 1.3 seconds.
        if (bCheck)
        {
            if (iAniIndex == 0 ||
                iAniIndex == 1 ||
                iAniIndex == 2)
                m_tChangeAnimation = characterAnimation.GetClip(aniname).length - 0.3f;
            else if (iAniIndex == 11)
                m_tChangeAnimation = characterAnimation.GetClip(aniname).length - 0.7f;
            else
                m_tChangeAnimation = characterAnimation.GetClip(aniname).length;

            // A new call replaces any pending follow-up, because start time, target index and flag
            // are all overwritten.
            m_tStartAniTime = Time.time;
            m_bStartAnimation = true;
        }


    }
    /// <summary>
    /// Only index 7 starts a gbait phase. All three one-shot flags are set again, so each play of
    /// index 7 runs the full sequence in Update: index 9 and effects at clip length minus 0.5,
    /// sound at 2.6 seconds, and the end at 4.483 seconds.
    /// </summary>
    private void GbaitAnimationCheck(int iAniIndex, string aniname)
    {
        if (iAniIndex == 7)
        {
            m_tGbaitChangeAnimation = 4.483f;            
            
            fGbaitCharacterAnimation = characterAnimation.GetClip(aniname).length - 0.5f;
            Debug.LogWarning("OOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOO4# animation idex = :"+iAniIndex+",animation name:"+aniname+",animation length:"+fGbaitCharacterAnimation);

            m_tStartGbaitAniTime = Time.time;
            Debug.LogWarning("OOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOOO5# " + m_tStartGbaitAniTime);
            m_bGbaitAnimation = true;
            m_BaitSoundFlage = true;
            baitani = true;
        }
    }
    /// <summary>
    /// Public entry point for every animation change, also used by Update for follow-ups and idle
    /// variations. An index with no XML entry changes no state, although ShowBuffIcon may already
    /// have run for index 9.
    /// </summary>
    public void PlayAnimation(int iAniIndex)
    {
        if (iAniIndex == 9 &&
            SharedObject2.GetInstance().g_UseGBait == false)
        {
            ShowBuffIcon();
        }

        GameObject MyCharacter = GameObject.Find("MyCharacter");

        stAnimation animInfo = XmlDatabase.GetInstance().GetAnimationInfo(iAniIndex);

        if (animInfo != null)
        {
            m_iPlayIndex = iAniIndex;
            // Gender index is resolved as in Awake, so the name picked here matches the clip
            // registered there.
            int iGender = GameDataObject.GetInstance().m_MyCharacter.GetGender() ? 0 : 1;

            if (SharedObject2.GetInstance().CharacterGender == "M")
            {
                iGender = 0;
            }
            else
            {
                if (SharedObject2.GetInstance().CharacterGender == "F")
                {
                    iGender = 1;
                }
            }


            // Listed indices switch instantly with a zero fade, index 28 blends over 1.1 seconds,
            // and other indices blend over 0.5 seconds.
            if (iAniIndex == 1 ||
                iAniIndex == 2 ||
                iAniIndex == 3 ||
                iAniIndex == 4 ||
                iAniIndex == 5 ||
                iAniIndex == 7 ||
                iAniIndex == 15 ||
                iAniIndex == 26 ||
                iAniIndex == 27)
            {
                characterAnimation.CrossFade(animInfo.m_sAnimationName[iGender], 0.0f);

            }
            else if (iAniIndex == 28)
            {
                characterAnimation.CrossFade(animInfo.m_sAnimationName[iGender], Edit_flag_blend_small_value);
            }
            else if (iAniIndex != 0 ||
                     iAniIndex != 1 ||
                     iAniIndex != 2 ||
                     iAniIndex != 28)
            {
                characterAnimation.CrossFade(animInfo.m_sAnimationName[iGender], Edit_flag_blend_many_value);
            }
            else
            {
                characterAnimation.CrossFade(animInfo.m_sAnimationName[iGender], 0.0f);
            }

            // Both checks get the resolved clip name because they read its length through GetClip
            // to time the follow-ups.
            NextAnimationCheck(iAniIndex, animInfo.m_sAnimationName[iGender]);
            GbaitAnimationCheck(iAniIndex, animInfo.m_sAnimationName[iGender]);
            // Playing index 0 starts the 10-second idle timer; any other index cancels it, so idle
            // variations happen only while index 0 is the current animation.
            if (iAniIndex == 0)
            {
                bIdleStart = true;
                fIdlestartTime = Time.time;
            }
            else
            {
                bIdleStart = false;
            }
        }
    }

    /// <summary>
    /// Follow-ups and idle variations go through PlayAnimation too, so this always reflects the
    /// latest index actually started.
    /// </summary>
    public int GetCurAninameIndex()
    {
        return m_iPlayIndex;
    }

}
