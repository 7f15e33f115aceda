/*
 * Drives the fight-phase reel readout and spool sounds, places the fish info panel over the fish
 * on screen, opens and fills the in-game popups, and starts the casting sequence. SetFishDistance
 * keeps prevFishDistance and fishMove between calls, so each reading is judged against the one
 * before it. Most cross-scene state passes through the SharedObject2 singleton. This class sets
 * flags there, such as bCasting, m_IsLuckyCasting, TargetFishFail and GreadFishFail, for other
 * code to read. Popups are children of m_IngamePopup that are looked up by name. The Set...Data
 * methods write the labels of the same popup objects that ShowFishPopup activates by type key.
 */
using UnityEngine;
using System.Collections;
using System;
using GameStruct;

public partial class Ingame : MonoBehaviour
{
    public stIngameUI m_UIIngame;

    public stFishInfoUI m_UIFish;

    /// <summary>
    /// The camera whose projection UpdateFishUI uses to map the fish's world position to screen
    /// pixels.
    /// </summary>
    public GameObject m_FightingCamera;

    public GameObject m_IngamePopup;

    /// <summary>
    /// The distance from the previous fight reading. It starts at 0, so the first reading of the
    /// first fight counts as growth from zero.
    /// </summary>
    float prevFishDistance = 0;



    public void SetFishDistance(string sDist)
    {
        // Outside a fight this returns before the label, sounds or prevFishDistance are touched,
        // so the stored distance keeps its last fight value.
        if (SharedObject2.GetInstance().bFight == false) return;

        UILabel uiWdt = (UILabel)m_UIFish.m_FishDistance.GetComponent("UILabel");

        uiWdt.text = sDist + "m";


        // Text that is not a number makes Convert.ToSingle throw, and by then the label above has
        // already been set.
        float ffDist = System.Convert.ToSingle(sDist);
        // A positive value means the distance grew since the last call. For example, a previous
        // reading of 12.0 and a new reading of 12.5 give 0.5.
        float moveDist = (ffDist - prevFishDistance);

        if (moveDist > 0)
        {
            if (ffDist != prevFishDistance)
            {


                // A speed sound is chosen only when a run of growth begins. While fishMove stays
                // true, further growth keeps the same loop until a non-growing reading stops it.
                if (fishMove == false)
                {


                    string spd=(moveDist * 10000 * Time.deltaTime).ToString("f1");

            // Stops every loop in the 29–39 range first, so the one started below does not overlap
            // another from this set.
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(29);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(30);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(31);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(32);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(33);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(34);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(35);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(36);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(37);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(38);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(39);
             
                    // The speed handed to the table is the change scaled by 10000 and by frame
                    // time. For example, 0.5 × 10000 × 0.02 = 100. The same change therefore gives
                    // a different speed at a different frame rate.
                    string curSoundNum =GameObject.Find("SceneManager").GetComponent<ReelSpoolSoundTable>().GetCurrentSpeedSound( moveDist * 10000 * Time.deltaTime);
             

                        // Codes "69" through "79" map in order to loop ids 29 through 39. Any
                        // other code starts no loop, but fishMove is still set to true below.
                        if(curSoundNum =="69")
                            {

                   GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(29,true);


                           }

                   else if(curSoundNum =="70")
                		{

                       GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(30,true);

						}
          
                   else if(curSoundNum =="71")
					{

                   GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(31,true);

						}
            
             	   else if(curSoundNum =="72")
				    {

                   GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(32,true);
						}
          
            	   else if(curSoundNum =="73")
					{

                   GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(33,true);

						}
          
            	   else if(curSoundNum =="74")
					{

                   GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(34,true);

						}
           
             	   else if(curSoundNum =="75")
					{

                   GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(35,true);

						}
          
            	  else if(curSoundNum =="76")
					{

                   GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(36,true);
						}
           
            	  else if(curSoundNum =="77")
					{

                   GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(37,true);

						}
            	  else if(curSoundNum =="78")
					{

                   GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(38,true);

						}
            	  else if(curSoundNum =="79")
					{

                   GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(39,true);

						}


                        // Records that a spool loop was started, so the next reading that does not
                        // grow knows to stop the loops.
                        fishMove = true;
						prevSoundNum = curSoundNum;
                }
            }
            else
            {
                if (fishMove == true)
                {
		
                   GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(29);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(30);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(31);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(32);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(33);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(34);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(35);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(36);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(37);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(38);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(39);
                    fishMove = false;
                }
            }

            // The spin uses the old distance, not the change, so the reel turns faster the farther
            // out the fish is. A previous distance of 20 gives 20 × 0.02 × 5 = 2 degrees about Z
            // per call.
            InnerReel.transform.Rotate(0, 0, prevFishDistance * 0.02f * 5);
        }
        else
        {
            // The distance is unchanged or shorter. The fishMove guard stops the loops once,
            // instead of on every such reading.
            if (fishMove == true)
            {
            
                   GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(29);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(30);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(31);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(32);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(33);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(34);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(35);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(36);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(37);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(38);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(39);
                fishMove = false;
            }
        }
        // Stored only after all the comparisons, so the next call measures its change against this
        // reading.
        prevFishDistance = System.Convert.ToSingle(sDist);
    }

    public void UpdateFishUI(Vector3 pos)
    {
        // Shifts the point 2.5 world units along z before projecting, so the panel tracks a spot
        // offset from the fish itself.
        pos.z += 2.5f;

        Vector2 rs = new Vector2(SharedObject2.GetInstance().m_OriPhoneWidth / 5, SharedObject2.GetInstance().m_OriPhoneHeight / 3);
        float wtt = m_FightingCamera.camera.pixelWidth;
        float htt = m_FightingCamera.camera.pixelHeight;

        // The steps go world to viewport, shift down, viewport to screen pixels, then to an offset
        // from screen centre. The two y flips together give y = screenY − height/2.
        Vector3 newPos = m_FightingCamera.camera.WorldToViewportPoint(pos);
        newPos.y -= SharedObject2.GetInstance().m_ViewPortY / 16; //fish position adjust
        Vector3 adjustedPos = m_FightingCamera.camera.ViewportToScreenPoint(newPos);
        adjustedPos.y = htt - adjustedPos.y;
        adjustedPos.x -= (wtt / 2);
        // Trace with a 960×640 camera: the screen point (960, 640) becomes y = 0, then x = 480,
        // then y = 320. The top-right corner ends up at (480, 320), and the screen centre at (0,
        // 0).
        adjustedPos.y = (htt / 2) - adjustedPos.y;
        adjustedPos.z = 0;

        // Applies the centred pixel offset as the panel's local position. The z value is set to 0
        // above, so only x and y move it.
        m_UIFish.m_MainFishInfoUI.transform.localPosition = adjustedPos;
    }

    private void SetBossLandingPopup()
    {
        // Only grade-1 catches advance the counter. Other grades leave it unchanged.
        if (SharedObject2.GetInstance().curFishGrade == 1)
        {
            SharedObject2.GetInstance().m_FishsingCnt++;
        }

        // On the fifth counted catch, this raises TargetFishFail and restarts the count from 0.
        if (SharedObject2.GetInstance().m_FishsingCnt >= 5)
        {
            SharedObject2.GetInstance().TargetFishFail = true;
            SharedObject2.GetInstance().m_FishsingCnt = 0;
        }
    }

    private void SetGreadeFishPopup()
    {
        // m_EquipGBait is rederived from whether a chum item id is set, so it tracks the current
        // supply on every call.
        if (FishingSupplyInfo.m_ChumID == string.Empty)
        {
            SharedObject2.GetInstance().m_EquipGBait = false;
        }
        else
        {
            SharedObject2.GetInstance().m_EquipGBait = true;
        }
        // GreadFishFail is set only when no chum is equipped and the grade is 1 or lower. Nothing
        // here ever clears it back to false.
        if (SharedObject2.GetInstance().m_EquipGBait == false)
        {
            if (SharedObject2.GetInstance().curFishGrade <= 1)
            {
                SharedObject2.GetInstance().GreadFishFail = true;
            }
        }
    }

    /// <summary>
    /// Hides only the two shop popups that ShowFishPopup opens for "TargetFish" and "GreadFish".
    /// The other popups stay as they are.
    /// </summary>
    public void HideIngamePopup()
    {
        m_IngamePopup.transform.FindChild("Panel_popup_GBshop").gameObject.SetActive(false);
        m_IngamePopup.transform.FindChild("Panel_popup_Bshop").gameObject.SetActive(false);
    }

    public void ShowFishPopup(string popUpType)
    {
        
        // Tutorial mode suppresses every popup type.
        if (SharedObject2.GetInstance().m_IsTutorial) return;
        // A pending quest-complete flag consumes this one call: the flag is cleared and nothing is
        // shown, so the next call proceeds normally.
        if (SharedObject2.GetInstance().g_QuestComPupUp)
        {
            SharedObject2.GetInstance().g_QuestComPupUp = false;
            return;
        }
        switch (popUpType)
        {
            case "TargetFish":
                // Shop popups are skipped while auto fishing is on. The other cases below open
                // regardless of auto mode.
                if (!SharedObject2.GetInstance().currentAuto)
                {
                    m_IngamePopup.transform.FindChild("Panel_popup_Bshop").gameObject.SetActive(true);
                }
                break;
            case "GreadFish":
                if (!SharedObject2.GetInstance().currentAuto)
                {
                    m_IngamePopup.transform.FindChild("Panel_popup_GBshop").gameObject.SetActive(true);
                }
                break;
            case "AddFishAquaFail":

                // Besides opening the popup, this sets AddToAquaFail in shared state for other
                // code to act on.
                SharedObject2.GetInstance().AddToAquaFail = true;
                m_IngamePopup.transform.FindChild("Panel_popup_noaqua").gameObject.SetActive(true);

                Debug.Log("================> Not Enough Aquarium");
                break;
            case "SupplyEmpty":

                m_IngamePopup.transform.FindChild("Panel_popup_nobait").gameObject.SetActive(true);
                break;
            case "NoLastSupplyItem":
                m_IngamePopup.transform.FindChild("Panel_popup_nobait2").gameObject.SetActive(true);
                break;
            // An unknown type key matches no case and shows nothing.
            case "NoInven":
                m_IngamePopup.transform.FindChild("Panel_popup_noinven").gameObject.SetActive(true);
                break;
        }


    }

    public void CloseFishPopup(string popUpType)
    {
        // Closes the popups only for these two keys. The "ExtandInven" key closes the panel that
        // ShowFishPopup opens under the "NoInven" key.
        switch (popUpType)
        {
           
            case "SupplyEmpty":
                m_IngamePopup.transform.FindChild("Panel_popup_nobait").gameObject.SetActive(false);
                break;
            case "ExtandInven":
                m_IngamePopup.transform.FindChild("Panel_popup_noinven").gameObject.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Fills the panel that the "SupplyEmpty" popup shows. The child named for the gold icon
    /// receives whatever sprite name itemIcon carries.
    /// </summary>
    public void SetSupplyPupupData(string text1, string text2, string itemName, string itemIcon, string price)
    {
       m_IngamePopup.transform.FindChild("Panel_popup_nobait").transform.FindChild("LabelText1").gameObject.GetComponent<UILabel>().text = text1;
       m_IngamePopup.transform.FindChild("Panel_popup_nobait").transform.FindChild("LabelText2").gameObject.GetComponent<UILabel>().text = text2;
       m_IngamePopup.transform.FindChild("Panel_popup_nobait").transform.FindChild("LabelItemname").gameObject.GetComponent<UILabel>().text = itemName;
       m_IngamePopup.transform.FindChild("Panel_popup_nobait").transform.FindChild("LabelMoney").gameObject.GetComponent<UILabel>().text = price;
       m_IngamePopup.transform.FindChild("Panel_popup_nobait").transform.FindChild("Sprite (icon_gold)").gameObject.GetComponent<UISprite>().spriteName = itemIcon;
    }

    public void SetInventoryPopupData(string ctg, string nextPrice, string nextCurrency)
    {
        string text1 = string.Empty;
        

        // Category "0" to "3" selects its text from this table. Any other category leaves text1
        // empty, and the label is cleared to that.
        System.Collections.Hashtable ht = CConvertKorean.KoreaHashTable;
        switch (ctg)
        {
            case "0":
                text1 = ht["19"].ToString();
                break;
            case "1":
                text1 = ht["20"].ToString();
                break;
            case "2":
                text1 = ht["21"].ToString();
                break;
            case "3":
                text1 = ht["22"].ToString();
                break;
        }

        
        // The category is kept in shared state, so later code can tell which inventory the popup
        // referred to.
        SharedObject2.GetInstance().m_ExtandInvenCtg = ctg;

        m_IngamePopup.transform.FindChild("Panel_popup_noinven").transform.FindChild("LabelText1").gameObject.GetComponent<UILabel>().text = text1;
        // When the price is "-1" or "max", the price label and icon are left as an earlier call
        // set them.
        if (nextPrice != "-1" && nextPrice != "max")
        {
           
            m_IngamePopup.transform.FindChild("Panel_popup_noinven").transform.FindChild("LabelMoney").gameObject.GetComponent<UILabel>().text = nextPrice;
           
            // Currency "0" shows the cash icon. Any other value shows the gold icon.
            if (nextCurrency == "0")
            {
                m_IngamePopup.transform.FindChild("Panel_popup_noinven").transform.FindChild("Sprite (icon_gold)").gameObject.GetComponent<UISprite>().spriteName = "icon_cash";
            }
            else
            {
                m_IngamePopup.transform.FindChild("Panel_popup_noinven").transform.FindChild("Sprite (icon_gold)").gameObject.GetComponent<UISprite>().spriteName = "icon_gold";
            }
        }
    }

    /// <summary>
    /// Fills the panel that the "NoLastSupplyItem" popup shows.
    /// </summary>
    public void SetNoLastSupplyItem(string text1, string text2)
    {
        m_IngamePopup.transform.FindChild("Panel_popup_nobait2").transform.FindChild("LabelText1").gameObject.GetComponent<UILabel>().text = text1;
       m_IngamePopup.transform.FindChild("Panel_popup_nobait2").transform.FindChild("LabelText2").gameObject.GetComponent<UILabel>().text = text2;
    }

    public void StartCasting()
    {
        GameObject.Find("top_UI Root (2D)").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel_userdata").FindChild("Aqua_Default_Btn").gameObject.SetActive(false);
        GameObject.Find("top_UI Root (2D)").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel_userdata").FindChild("Aqua_Event_Btn").gameObject.SetActive(false);

        LuckyCasting luckyCasting = GameObject.Find("SceneManager").GetComponent<LuckyCasting>();
        LuckyCasting2 luckyCasting2 = GameObject.Find("SceneManager").GetComponent<LuckyCasting2>();

        // The lucky chance is the sum of the bait's and the chum's item probabilities.
        int lakyProb = luckyCasting.GetLuckyProbabilityByItemID(FishingSupplyInfo.m_BaitID) + luckyCasting2.GetLuckyProbabilityByItemID(FishingSupplyInfo.m_ChumID);
        // Random.Range with int bounds excludes the upper bound, so ran is 0 to 99. With lakyProb
        // 30, values 0 to 30 succeed, which is 31 of 100. Even a total of 0 succeeds when ran is
        // 0.
        int ran = UnityEngine.Random.Range(0, 100);
        if (lakyProb >= ran)
        {
            SharedObject2.GetInstance().m_IsLuckyCasting = true;
            this.m_LuckyCastingEffect.SetActive(true);
        }
        else
        {
            SharedObject2.GetInstance().m_IsLuckyCasting = false;
            this.m_LuckyCastingEffect.SetActive(false);

        }

        // The int overload yields 1 to 5 inclusive.
        ResetCastingUI(UnityEngine.Random.Range(1, 6));
		cStage.GetInstance().m_eGameState = eIngameState.eIngameState_Casting;

        // GameObject.Find returns only active objects. If the auto-fishing panel is hidden or
        // absent, its buttons are left untouched.
        GameObject Autofishing_Ingame = GameObject.Find("Panel_Autofishing_Ingame");
        if (Autofishing_Ingame != null)
        {
            Autofishing_Ingame.transform.Find("Button_off").gameObject.SetActive(false);
            Autofishing_Ingame.transform.Find("Button_on").gameObject.SetActive(false);
        }

		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(18, true);

    }

    /// <summary>
    /// Reads the fish's health straight from the gauge slider, so the displayed value is the source
    /// of the result.
    /// </summary>
    public float GetCurFishHelth()
    {
        UISlider uiWdt = (UISlider)m_UIIngame.m_FishHealthGauge.GetComponent("UISlider");
        return uiWdt.sliderValue;
    }

    public void SetStartTension()
    {
        cReel2 reelScript = (cReel2)m_UIIngame.m_OutReelUI.GetComponent("cReel2");
        reelScript.Initialize();
    }

    /// <summary>
    /// CheckCastingArea is called on the Ingame component found by object name, which may not be
    /// this instance.
    /// </summary>
    public void SetCastingEffect()
    {
        Ingame sceneScript = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
        CastingPoint ptScript = null;

        sceneScript.CheckCastingArea();

        GameDataObject.GetInstance().m_MyCharacter.PlayAnimation((int)E_CHARACTER_ANIMATION.CASTING_START_1);

        //main카메라에 애니추가 및 연출
        GameObject.Find("Main Camera").GetComponent<UnityEngine.Animation>().Play("camera_Casting");

        // Both timestamps are taken now so that later code can measure elapsed time since the
        // cast.
        SharedObject2.GetInstance().fWaitCameraTime = Time.time;
        SharedObject2.GetInstance().bCasting = true;
        SharedObject2.GetInstance().bCastingSound = true;
        SharedObject2.GetInstance().bNiceCastingWait = true;
        SharedObject2.GetInstance().fNiceCastingWaitTime = Time.time;

        //케스팅 효과 넣기
        //캐스팅 타입에 맞춰서 케스팅 효과를 넣자
        GameObject.Find("PanelEffect").transform.Find("PanelCastign").gameObject.SetActive(true);

        // The nice-cast result picks which text sprite shows, and only a nice cast plays effect
        // sound 29.
        if (SharedObject2.GetInstance().bNiceCasting == true)
        {
            GameObject.Find("PanelEffect").transform.Find("PanelCastign").transform.Find("Sprite (txt_normalcasting)").gameObject.SetActive(false);
            GameObject.Find("PanelEffect").transform.Find("PanelCastign").transform.Find("Sprite (txt_nicecasting)").gameObject.SetActive(true);

            SceneManager.GetInstance().PlayEffectSound(29);
        }
        else
        {
            GameObject.Find("PanelEffect").transform.Find("PanelCastign").transform.Find("Sprite (txt_normalcasting)").gameObject.SetActive(true);
            GameObject.Find("PanelEffect").transform.Find("PanelCastign").transform.Find("Sprite (txt_nicecasting)").gameObject.SetActive(false);
        }
        if (SharedObject2.GetInstance().g_RaidAlarmFlage)
        {
            GameObject alarm = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui/Anchor/Panel_RaidAlarm").gameObject;
            alarm.SetActive(false);
        }
        // Marks the cast as done in shared state. The catch bars are hidden for the new cast.
        SharedObject2.GetInstance().m_CastingPacketDone = true;

        m_Catch_Bar.SetActive(false);
        m_LuckCatch_Bar.SetActive(false);
    }

    public GameObject m_Catch_Bar;
    public GameObject m_LuckCatch_Bar;
    public GameObject InnerReel;

    public void SetPerfectHoldingAlpa(bool plus)
    {
        // True shows the gauge panel fully opaque. False dims it to 30%.
        if (plus)
        {
            m_PerfectHoldingGage.GetComponent<UIPanel>().alpha = 1.0f;
        }
        else
        {
            m_PerfectHoldingGage.GetComponent<UIPanel>().alpha = 0.3f;
        }
    }

    public GameObject m_SkillUpLevTex;
    public GameObject m_SkillDownLevTex;
    public GameObject m_SkillLefRigLevTex;
    public GameObject m_PerfectHoldingGage;
    public void SetSkillLev(string upSkillLev, string downSkillLev, string lefRigSkillLev)
    {
        // Each level is shown with a "Lv." prefix, so the caller passes only the number text.
        m_SkillUpLevTex.GetComponent<UILabel>().text = "Lv."+upSkillLev;
        m_SkillDownLevTex.GetComponent<UILabel>().text = "Lv."+downSkillLev;
        m_SkillLefRigLevTex.GetComponent<UILabel>().text = "Lv."+lefRigSkillLev;
    }


    /// <summary>
    /// True from when SetFishDistance starts a spool loop until a reading that does not grow stops
    /// the loops.
    /// </summary>
    bool fishMove = false;

	/// <summary>
	/// The table code most recently chosen by SetFishDistance.
	/// </summary>
	string prevSoundNum = "";

    /// <summary>
    /// Switched on by StartCasting when the lucky roll succeeds, and off otherwise.
    /// </summary>
    public GameObject m_LuckyCastingEffect;

}
