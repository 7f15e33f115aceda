/*
 * Runs the player's reel during a fish fight. Each frame Update either turns a circular drag
 * around the reel's screen position into rotation degrees (InputRotate), or, in auto mode, spins
 * the reel by a fixed rate (AutoRotate). Those degrees fill shared accumulators that
 * CalculationDamage turns into fish damage, CalculationTension into line tension and
 * CalculationDistance into fish movement. While the reel is idle, FishingRelease lets tension
 * decay and the fish swim. Tension lives in m_fAccumTension: going over a max fraction, or sitting
 * at zero too long, ends the fight through Ingame.FightingFail. Start must run before Update, and
 * Initialize resets the per-fight state.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class cReel2 : MonoBehaviour {

    /// <summary>
    /// Caches scene objects by fixed hierarchy paths, so renaming any node in those paths breaks
    /// lookup here. Both reel screen positions come from this transform's position.
    /// </summary>
    void Start () {
		m_UICamera = GameObject.Find("Camera_ui");
        m_WarningDist = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").transform.FindChild("Anchor").transform.FindChild("Panel_1").transform.FindChild("Panel_fish_info").transform.FindChild("Sprite (icon_warning)").gameObject;

        Vector3 pos = transform.position;
        m_vReel2Pos = m_UICamera.camera.WorldToScreenPoint(pos);
        // Screen y is flipped so it grows downward, the same convention InputRotate applies to
        // Input.mousePosition. On a 1080-high screen, a projected y of 800 becomes 280.
        m_vReel2Pos.y = (float)Screen.height - m_vReel2Pos.y;
        m_vReel3Pos = m_UICamera.camera.WorldToScreenPoint(pos);
        m_vReel3Pos.y = (float)Screen.height - m_vReel3Pos.y;

        m_RageSystem = GameObject.Find("Ingame").GetComponent<RageSystem>();
        m_PerfectHold = GameObject.Find("Ingame").GetComponent<PerpectHoldingSystem>();
        m_HoldingStart1 = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("PanelEffect").FindChild("Perfect_Holding_Start_1").gameObject;
        m_HoldingStart2 = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("PanelEffect").FindChild("Perfect_Holding_Start_1").gameObject;
        m_HoldingStart3 = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("PanelEffect").FindChild("Perfect_Holding_Start_1").gameObject;
        m_HoldingStart4 = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("PanelEffect").FindChild("Perfect_Holding_Start_1").gameObject;

        m_HoldingSucess = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("PanelEffect").FindChild("Perfect_Holding_Sucess").gameObject;
        m_HoldingFail = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("PanelEffect").FindChild("Perfect_Holding_Fail").gameObject;
        m_EffectParent = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("PanelEffect").gameObject;

        m_TensionAniObj = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("Panel_1").FindChild("Progress Bar2").gameObject;
        m_PerfectHoldingAniObj = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("Panel_1").FindChild("Panel_PerfectHold").gameObject;
        // One instance of the fail prefab is created up front and kept hidden.
        // OverHoldingTensionGrow shows it, and FishingRelease, AutoRotate and
        // ResetPerpectOverHoldingEffect hide it again.
        m_PerfectHoldingOverEffect = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("2D/Prefebs/Perfect_Holding_Fail"));
        m_PerfectHoldingOverEffect.transform.parent = m_EffectParent.transform;
        m_PerfectHoldingOverEffect.SetActive(false);
        m_Ingame = GameObject.Find("Ingame").GetComponent<Ingame>();

        m_TensionDownValue = GameObject.Find("SceneManager").GetComponent<TensionDownValue>();

        // Used in CalculationTension as a multiplier on the fish's max tension to get the failure
        // threshold. With a max of 200 and a setting of 1.05, the fight fails once accumulated
        // tension reaches 210.
        m_TensionMaxPer = GameObject.Find("SceneManager").GetComponent<SettingTable>().GetValueBySettingName("Tension_max_Per");
        // Extra multiplier on the distance the fish is pulled in by reeling while the fish's skill
        // activity is on. See CalculationDistance.
        m_PumpingDistanceValue = GameObject.Find ("SceneManager").GetComponent<SettingTable> ().GetValueBySettingName ("PumpingDistanceValue");
	}

    /// <summary>
    /// Subtracts straight from the accumulated tension and refreshes the tension bar. No lower
    /// clamp is applied here; the decay paths clamp to zero on their next pass.
    /// </summary>
    public void SetTensionDown(float DownValue)
    {
        m_fAccumTension -= DownValue;
        Ingame UIController = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
        UIController.SetTensionUI(m_fAccumTension);
        Debug.Log("SetTensionDown : ");
    }

    /// <summary>
    /// Measures the character-to-fish distance, scaled by m_fDistanceValue, and stores it in
    /// prevFishDist. It shows the warning icon once the distance reaches 90% of the break line.
    /// With a break line of 100, a distance of 92 gives a rate of 0.92 and the icon turns on. This
    /// distance has no 3-unit offset, unlike the one in CalculationDistance.
    /// </summary>
    void FishDist()
    {
        GameObject character = GameDataObject.GetInstance().m_MyCharacter.GetCharacterObject();
        Vector3 vtCharacter = character.transform.position;
        Vector3 vtFish = GameDataObject.GetInstance().m_Fish.GetFightingFishPos();
        float dist = Vector3.Distance(vtCharacter, vtFish) * GameDataObject.GetInstance().m_fDistanceValue;
        float curFishDist = dist;
        float FishDist = curFishDist - prevFishDist;

        if (curFishDist != prevFishDist)
        {
            //상승 : FishDist는 0보다 크다
            //하강 : FishDist는 0보다 작다
        }

        prevFishDist = curFishDist;

        // A zero break line would make the rate infinite or NaN. The comparison then decides the
        // icon.
        float rate = prevFishDist / GameDataObject.GetInstance().m_fBreakLine;
        if (rate >= 0.9f) 
        {
            m_WarningDist.SetActive(true);
        }
        else
        {
            m_WarningDist.SetActive(false);
        }
    }

    /// <summary>
    /// Runs each frame while nothing is pressed, and also when the tutorial HP step blocks input.
    /// It unlocks the reel, lets tension decay, starts the low-tension fail timer when tension sits
    /// at zero, flushes leftover damage degrees, and resets the hold state so the next press starts
    /// fresh.
    /// </summary>
    public void FishingRelease()
    {
        bSurfaceLock = false;

        m_PerfectHoldingOverEffect.SetActive(false);
        // m_PerfectHoldingAniFlage is false only while the quake animation is playing (InputRotate
        // clears it on Play). Flipping it back here makes each Play and Stop happen once per
        // hold-over episode.
        if (!m_PerfectHoldingAniFlage)
        {
            m_PerfectHoldingAniObj.GetComponent<Animation>().Stop("Perfectholding_quake");
            m_PerfectHoldingAniFlage = true;

        }
        // A hidden fish regains strength over time while the reel is released.
        eFightingFishState state = GameDataObject.GetInstance().m_Fish.GetFightingFishState();
        if (state == eFightingFishState.eFightingFishState_Hide)
        {
            FishHideRecorveryHelthNoHold();
        }

        if (bReelMove)
        {
            bReelMove = false;

        }

        if (bReelHit)
        {

            bReelHit = false;
        }

        if (m_bEnableRoll)
        {
            m_bEnableRoll = false;
            m_bHitReel = false;

        }


        // The first frame with positive tension only arms the decay by stamping the time. The
        // actual subtraction starts on the next frame.
        if (m_fAccumTension > 0)
        {
            if (!m_bStartSubTension)
            {
                m_bStartSubTension = true;
                m_fSubTime = Time.time;
                m_fSubAccumTime = 0f;
            }
            else if (m_fAccumTension > 0f)
            {
                // Counts whole seconds of continuous decay. ResetSubTension puts it back to 1.
                if (m_fSubTime + 1.0f < Time.time)
                {
                    m_fSubTime = Time.time;

                    m_iSubTimeCount++;
                }
                // Decay for this frame is the recovery rate times frame time. A rate of 20 at 60
                // fps removes about 0.33 per frame.
                float fSubValue = (SharedObject2.GetInstance().m_TensionRecovery * Time.deltaTime);
                if (SharedObject2.GetInstance().m_IsTutorial)
                {
                    // In the tutorial pause, decay is zero. The HP tip is shown once, because both
                    // tutorial flags are cleared right after.
                    if(SharedObject2.GetInstance().m_StopIngame)
                    {
                        fSubValue = 0;
                        if (SharedObject2.GetInstance().m_TutorialHp)
                        {


                            GameObject sceneView = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
                            GameObject viewCenter = sceneView.transform.FindChild("Anchor").transform.FindChild("TutorialTip").gameObject;
                            GameObject resultViewLabel = viewCenter.transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject;
                            if (SharedObject2.GetInstance().g_TutorialNum == "1")
                            {
								Debug.Log ("m_TutorialHp 1 ===== START");
                                GameObject.Find("Tutorial").transform.FindChild("Camera").FindChild("Anchor").transform.FindChild("guide_hp").gameObject.SetActive(true);

                                GlobalFunc.ShowTutorial("6", resultViewLabel);
                                sceneView.SetActive(true);
								if (GameObject.Find ("Ingame")) {
									GameObject.Find ("Tutorial").transform.FindChild ("Camera/Anchor/popup_alarm/range").gameObject.SetActive (false);
									GameObject.Find ("Tutorial").transform.FindChild ("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive (false);
									GameObject.Find ("Tutorial").transform.FindChild ("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive (false);
									GameObject.Find ("Tutorial").transform.FindChild ("Camera/Anchor/popup_alarm").gameObject.SetActive (false);

								}
                                SharedObject2.GetInstance().m_TutorialHp = false;
                                SharedObject2.GetInstance().m_TutorialReel = false;
								Debug.Log ("m_TutorialHp 1 ===== END");
                            }
                        }
                    }
                    else
                    {
                        // Tutorial but not paused: plain decay, skipped while the fish hides.
                        Debug.Log ("estate = " + state);
                        if (state != eFightingFishState.eFightingFishState_Hide)
                        {
                            m_fAccumTension -= fSubValue;
                        }
                    }
                }
                else
                {
                    // Outside the tutorial, decay is scaled by a factor the TensionDownValue table
                    // returns for the current tension, passed as text and parsed as a float. With
                    // fSubValue 0.33 and a returned "1.5", 0.5 is removed. A string that does not
                    // parse throws from Convert.ToSingle.
                    if (state != eFightingFishState.eFightingFishState_Hide)
                    {
                        string SubValueString = m_TensionDownValue.GetTensionDownValueByCurrTension(m_fAccumTension.ToString());
                        m_fAccumTension -= fSubValue * Convert.ToSingle(SubValueString);
                    }
                }
                // Clamps tension at zero so the low-tension branch below can trigger on a later
                // frame.
                if (m_fAccumTension < 0)
                {
                    m_fAccumTension = 0;
                }

                float fmyRotSpeed = (360f * fSubValue / 40f);
                SharedObject2.GetInstance().bReelRoll = false;
                Ingame UIController = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
                if (!SharedObject2.GetInstance().m_StopIngame)
                {
                    UIController.SetTensionUI(m_fAccumTension);
                }
                // The reset threshold is 1% of the player's current tension. A value of 50 gives
                // 0.5, so decay re-arms once accumulated tension falls below 0.5.
                float fTensionValue = SharedObject2.GetInstance().m_PlayerCurTension;
                fTensionValue *= 0.01f;
                // bRotate is false, so CalculationDistance takes its released path and moves the
                // fish with its own movement speed.
                CalculationDistance(false, fmyRotSpeed, true);

                CalculationAnimation(false);



                // Resetting the decay here means the next call re-arms it (the first-frame stamp
                // above) instead of continuing to subtract.
                if (m_fAccumTension < fTensionValue || m_fAccumTension <= 0)
                {
                    ResetSubTension();
                    if (!SharedObject2.GetInstance().m_StopIngame)
                    {
                        UIController.SetTensionUI(m_fAccumTension);
                    }
                }
            }
            else
            {
                m_fAccumTension = 0;
                m_bStartSubTension = false;
                m_fSubTime = 0;
            }
        }
        else
        {
            // Zero tension outside the tutorial: flag the landing failure reason, show the alert
            // effect, and accumulate low-tension time. The fight fails once that time reaches the
            // fish's limit.
            if (m_fAccumTension <= 0 && !SharedObject2.GetInstance().m_IsTutorial)
            {
                Ingame UIController = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
                if (bGameResultOK)
                {
                    SharedObject2.GetInstance().LandingFail = LANDINGFAIL.LANDINGFAIL_TENSION_LOW;
                    m_LowTensionTime += Time.deltaTime;
                    GameObject.Find("Ingame").GetComponent<Ingame>().m_FightingCamera.transform.Find("effect_tentionalert").gameObject.SetActive(true);
                    // Starts loop sound 13 only once. Update sets the flag back when tension rises
                    // above zero again.
                    if (m_LowTensionSoundFlage)
                    {
                        GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(13, true);
                        m_LowTensionSoundFlage = false;
                    }
                    m_LowTensionFlage = true;
                    if (m_LowTensionTime >= GameDataObject.GetInstance().m_FishLimitLowTensionTime)
                    {
                        // FightingFail is called when neither guide mode is active, or when the
                        // super raid guide is in its fighting step. Otherwise the fight continues
                        // at zero tension.
                        if (!SharedObject2.GetInstance().g_GBaitGuideStart && !SharedObject2.GetInstance().g_SuperRaidGuide)
                        {
                            UIController.FightingFail();

                        }
                        else if (SharedObject2.GetInstance().g_SuperRaidGuideFighting)
                        {
                            UIController.FightingFail();

                        }
                    }
                }
            }
            // Even at zero tension, distance is still updated so the fish keeps moving while
            // released.
            CalculationDistance(false, 0, true);
        }

        // Order matters: SetShortDamageValue adds the leftover m_DamageDegree into the short
        // accumulator before InitDamageValue zeroes it. Swapped, partial turns would never add up
        // to a damage hit.
        SetShortDamageValue();
        InitDamageValue();
        // Re-arms the one-shot hold flags so the next hold re-inits the gauge, spawns a new start
        // effect and can fire the over-hold penalty again.
        m_HoldGageInitFlage = true;
        SharedObject2.GetInstance().m_Holding = false;
        m_PerfectHold.CheckPerfectHolding();
        m_HoldingStartFlage = true;
        m_PerfectOverFlage = true;

        // The perfect-holding overlay is faded off after one full second of release. InputRotate
        // sets this timer back to zero every frame the player holds.
        m_PerfectGameAlpaTime += Time.deltaTime;
		if (m_PerfectGameAlpaTime >= 1f)
		{
			m_Ingame.SetPerfectHoldingAlpa(false);
			m_PerfectGameAlpaTime = 0;
		}
    }

    /// <summary>
    /// Manual reel control. A press must first land on the collider named Reel_BG, which arms
    /// rolling (m_bEnableRoll). After that, each frame with the button held turns the finger's
    /// motion around the reel into rotation, hold detection, damage, tension and distance.
    /// </summary>
    void InputRotate(GameObject fish)
    {
        if (!Input.GetMouseButton(0))
        {
            FishingRelease();
        }
        else if (Input.GetMouseButton(0))
        {
            Ray mmRay = m_UICamera.camera.ScreenPointToRay(Input.mousePosition);
            RaycastHit mmHit;

			// A press over any collider tagged UI within 200 units skips the whole frame: no
			// release, no rotation.
			if (Physics.Raycast(mmRay, out mmHit, 200f)) {
				string tag = mmHit.collider.gameObject.tag;
				if (tag == "UI") {
					return;
				} 
			}

            Vector3 vMouseStartDir = new Vector3(0f, 0f, 0f);
            Vector3 vMouseEndDir = new Vector3(0f, 0f, 0f);
            // Directions from the reel centre to the first click point and to the current point.
            // Later, their angle is the swept angle counted into the accumulators. Both stay zero
            // until a click on the reel has been recorded.
            if (m_ClickFlage)
			{
                Vector3 vRight = new Vector3(1, 0f, 0f);
                Vector3 vMousePos = Input.mousePosition;
                vMousePos.y = Screen.height - vMousePos.y;

                vMouseStartDir = (m_ClickPos - m_vReel3Pos).normalized;
				vMouseEndDir = (vMousePos - m_vReel3Pos).normalized;
			}

            if (!bReelHit)
            {

                bReelHit = true;
            }

            Vector3 mousePos = Input.mousePosition;
            mousePos.y = Screen.height - mousePos.y;
            // Arming phase: runs until a press hits Reel_BG.
            if (!m_bEnableRoll)
            {
                m_Ray = m_UICamera.camera.ScreenPointToRay(Input.mousePosition);

                bool bHit = Physics.Raycast(m_Ray, out m_Hit);
                if (bHit)
                {
                    if (m_Hit.collider != null && m_Hit.collider.gameObject != null)
                    {
                        if (m_Hit.collider.gameObject.name == "Reel_BG")
                        {
                            // The first touch point is recorded once per press. InitDamageValue
                            // clears m_ClickFlage on release, so the next press records a new one.
                            if (!m_ClickFlage)
                            {
                                Vector3 temp = Input.mousePosition;
                                temp.y = Screen.height - temp.y;
                                m_ClickPos = temp;
                                m_ClickFlage = true;
                            }
                            if (!m_RoolFlage)
                            {
                                m_bEnableRoll = false;

                            }
                            m_vOldPos = mousePos;
                            m_vNewPos = mousePos;

                            m_fAccumRotate = 0;
                            // Quadrant from the flipped coordinates, where "up" means a smaller y,
                            // that is, higher on screen. With the reel at (500,400) and a touch at
                            // (600,300), the result is right and up, which selects _1surface.
                            if (m_vReel2Pos.x > m_vNewPos.x) { m_sClickXPos = "left"; }else { m_sClickXPos = "right"; }
                            if (m_vReel2Pos.y > m_vNewPos.y) { m_sClickYPos = "up"; }else { m_sClickYPos = "down"; }

                            Vector3 vRight = new Vector3(1, 0f, 0f);

                            m_vNewPos.z = 0f;
                            m_vReel2Pos.z = 0f;
                            vRight.z = 0f;

                            Vector3 vCurDir = vRight;
                            Vector3 vNewPos = (m_vNewPos - m_vReel2Pos).normalized;


                            Vector3 vAxis = new Vector3(0, 0f, 1f);

                            bSmallDegree = false;
                            // For a unit direction (dx,dy,0), crossing with +z gives (dy,-dx,0),
                            // so the dot with +x is just dy. A touch straight below the centre
                            // (dy=1) gets 360-90 = 270°. One straight above (dy=-1) gets 90°. At
                            // dy exactly 0, neither branch runs and m_fDegree keeps its old value.
                            Vector3 vDot = Vector3.Cross(vNewPos, vAxis);
                            if (Vector3.Dot(vDot, vRight) > 0)
                            {
                                if (!bSmallDegree)
                                {
                                    bSmallDegree = true;
                                }
                                m_fDegree = 360f - Vector3.Angle(vCurDir, vNewPos);
                            }
                            else if (Vector3.Dot(vDot, vRight) < 0)
                            {
                                if (bSmallDegree)
                                {
                                    bSmallDegree = false;
                                }
                                m_fDegree = Vector3.Angle(vCurDir, vNewPos);
                            }
                            // Snaps the reel sprite to the touch angle so the first rolling frame
                            // compares against a matching m_fprevDegree.
                            gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, m_fDegree));
                            m_fprevDegree = m_fDegree;
                            if (m_sClickXPos == "right" && m_sClickYPos == "up") { ePrevSurface = eSurface = _surface._1surface; }
                            else if (m_sClickXPos == "right" && m_sClickYPos == "down") { ePrevSurface = eSurface = _surface._2surface; }
                            else if (m_sClickXPos == "left" && m_sClickYPos == "down") { ePrevSurface = eSurface = _surface._3surface; }
                            else if (m_sClickXPos == "left" && m_sClickYPos == "up") { ePrevSurface = eSurface = _surface._4surface; }
                            bSurfaceLock = false;
                            SharedObject2.GetInstance().bReelRoll = true;
                            m_bHitReel = true;
                            // Reeling stops tension decay. FishingRelease re-arms it after
                            // release.
                            ResetSubTension();
                            m_bEnableRoll = true;

                            bReelMove = false;
                        }
                        else
                        {
                            return;
                        }
                    }
                }
                else
                {
                    FishingRelease();
                    Debug.Log("no click Reel");
                }
            }
            else if (m_bEnableRoll)
            {
                if (!m_bHitReel)
                {
                    return;
                }
                // Touching the reel ends a tutorial pause.
                if (SharedObject2.GetInstance().m_StopIngame)
                {
                    SharedObject2.GetInstance().m_StopIngame = false;
                }


                bool bFlag = false;
                m_vNewPos = mousePos;
                if (m_vReel2Pos.x > m_vNewPos.x) { m_sClickXPos = "left"; }else { m_sClickXPos = "right"; }
                if (m_vReel2Pos.y > m_vNewPos.y) { m_sClickYPos = "up"; }else { m_sClickYPos = "down"; }

                // 기준 벡터 및 정규화
                Vector3 vCheckPos = m_vReel2Pos;
                vCheckPos.y -= 1;
                Vector3 vCur = (vCheckPos - m_vReel2Pos).normalized;
                Vector3 vNew = (m_vNewPos - m_vReel2Pos).normalized;

                // 현재까지 게이지 누적치
                float sttk = 0f;

                float fDgr = 90f;

                Vector3 vMouseDir = new Vector3(0f, 0f, 0f);
                Vector3 vDir = new Vector3(0f, 0f, 0f);

                Vector3 vMousePos = Input.mousePosition;
                vMousePos.y = Screen.height - vMousePos.y;
                vMouseDir = (vMousePos - m_vReel3Pos).normalized;
                float disAngle = m_DamageDegree - m_HoldAngle;


                // Hold test: the finger counts as still while its direction stays within
                // m_HoldAngle of m_BeforMousePosHold. That reference only moves when the threshold
                // is broken, so slow drift builds up. With a 5° limit and 2° per frame, frames at
                // 2° and 4° hold, and the frame at 6° breaks the hold and takes the new direction
                // as the reference.
                float fangle = Vector3.Angle(m_BeforMousePosHold , vMouseDir);

                if (Vector3.Angle(m_BeforMousePosHold, vMouseDir) <= GameDataObject.GetInstance().m_HoldAngle)
                {
                    SharedObject2.GetInstance().m_Holding = true;
					// The gauge is initialised once per hold. FishingRelease re-arms it.
					if(m_HoldGageInitFlage)
					{
						m_PerfectHold.InitHoldGage ();
						m_HoldGageInitFlage = false;
					}
                    m_PerfectHold.PerfectHolding();
					m_Ingame.SetPerfectHoldingAlpa(true);
					m_PerfectGameAlpaTime = 0;
                    m_HoldRecoveryLifeTime = 0;

                    
                    // Over-holding: the penalty and fail effect fire once per episode through
                    // m_PerfectOverFlage. After that, tension grows on every frame that stays
                    // over.
                    if (m_PerfectHold.IsHoldingOver())
                    {
                        if (m_PerfectOverFlage)
                        {
                            m_PerfectHold.PerfectHoldingOverTension();
                            CreatePerfectHoldingFailEffect();

                            m_PerfectOverFlage = false;
                        }
                        OverHoldingTensionGrow();

                        if (m_PerfectHoldingAniFlage)
                        {
                            m_PerfectHoldingAniObj.GetComponent<Animation>().Play("Perfectholding_quake");
                            m_PerfectHoldingAniFlage = false;

                        }
                    }
                }
                else
                {
                    // Movement broke the hold: hide the start effect, take this direction as the
                    // new hold reference, and reset the hold timers.
                    GameObject temp = GameObject.Find("UI Root (2D)").transform.FindChild("Camera_ui").FindChild("Anchor").FindChild("PanelEffect").FindChild("Perfect_Holding_Start_1").gameObject;
                    temp.SetActive(false);
                    m_BeforMousePosHold = vMouseDir;
                    m_HoldRecoveryLifeTime = 0;
                    SharedObject2.GetInstance().m_Holding = false;
                    m_HoldingEffectTime = 0;
                    m_HoldingSucessFlage = true;
                }
                m_HoldingEffectTime += Time.deltaTime;
                if (m_HoldingEffectTime >= 3f)
                {
                }

                // Per quadrant, only motion that runs clockwise on screen (y grows downward)
                // counts, and only within 194 pixels of the centre. In the right-up quadrant, x
                // moving from 600 to 610 gives sttk = 90*10/388 ≈ 2.32 and adds 90*10*(π/180)/2 ≈
                // 7.85 to m_fAccumRotate. If both axes qualify, the y branch sets sttk last, so
                // its value is the one kept.
                if (m_sClickXPos == "right" && m_sClickYPos == "up")
                {
                    eSurface = _surface._1surface;
                    if (m_vNewPos.x > m_vOldPos.x && vCheckPos.x + 194 > m_vNewPos.x)
                    {
                        sttk = fDgr * (m_vNewPos.x - m_vOldPos.x) / (194 * 2);
                        m_fAccumRotate += fDgr * (m_vNewPos.x - m_vOldPos.x) * 0.017453292F / 2;
                        bFlag = true;
                    }
                    if (m_vNewPos.y > m_vOldPos.y && vCheckPos.y + 194 > m_vNewPos.y)
                    {
                        sttk = fDgr * (m_vNewPos.y - m_vOldPos.y) / (194 * 2);
                        m_fAccumRotate += fDgr * (m_vNewPos.y - m_vOldPos.y) * 0.017453292F / 2;
                        bFlag = true;
                    }

                }
                else if (m_sClickXPos == "right" && m_sClickYPos == "down")
                {
                    // Right-down quadrant: leftward and downward motion count as forward.
                    eSurface = _surface._2surface;
                    if (m_vNewPos.x < m_vOldPos.x && vCheckPos.x - 194 < m_vNewPos.x)
                    {
                        sttk = fDgr * (m_vOldPos.x - m_vNewPos.x) / (194 * 2);
                        m_fAccumRotate += fDgr * (m_vOldPos.x - m_vNewPos.x) * 0.017453292F / 2;
                        bFlag = true;
                    }
                    if (m_vNewPos.y > m_vOldPos.y && vCheckPos.y + 194 > m_vNewPos.y)
                    {
                        sttk = fDgr * (m_vNewPos.y - m_vOldPos.y) / (194 * 2);
                        m_fAccumRotate += fDgr * (m_vNewPos.y - m_vOldPos.y) * 0.017453292F / 2;
                        bFlag = true;
                    }
                }
                else if (m_sClickXPos == "left" && m_sClickYPos == "down")
                {
                    // Left-down quadrant: leftward and upward motion count as forward.
                    eSurface = _surface._3surface;
                    if (m_vNewPos.x < m_vOldPos.x && vCheckPos.x - 194 < m_vNewPos.x)
                    {
                        sttk = fDgr * (m_vOldPos.x - m_vNewPos.x) / (194 * 2);
                        m_fAccumRotate += fDgr * (m_vOldPos.x - m_vNewPos.x) * 0.017453292F / 2;
                        bFlag = true;
                    }
                    if (m_vNewPos.y < m_vOldPos.y && vCheckPos.y - 194 < m_vNewPos.y)
                    {
                        sttk = fDgr * (m_vOldPos.y - m_vNewPos.y) / (194 * 2);
                        m_fAccumRotate += fDgr * (m_vOldPos.y - m_vNewPos.y) * 0.017453292F / 2;
                        bFlag = true;
                    }
                }
                else if (m_sClickXPos == "left" && m_sClickYPos == "up")
                {
                    // Left-up quadrant: rightward and upward motion count as forward.
                    eSurface = _surface._4surface;
                    if (m_vNewPos.x > m_vOldPos.x && vCheckPos.x + 194 > m_vNewPos.x)
                    {
                        sttk = fDgr * (m_vNewPos.x - m_vOldPos.x) / (194 * 2);
                        m_fAccumRotate += fDgr * (m_vNewPos.x - m_vOldPos.x) * 0.017453292F / 2;
                        bFlag = true;
                    }
                    if (m_vNewPos.y < m_vOldPos.y && vCheckPos.y - 194 < m_vNewPos.y)
                    {
                        sttk = fDgr * (m_vOldPos.y - m_vNewPos.y) / (194 * 2);
                        m_fAccumRotate += fDgr * (m_vOldPos.y - m_vNewPos.y) * 0.017453292F / 2;
                        bFlag = true;
                    }
                }

                // 기준 벡터 및 정규화
                vCheckPos = m_vReel2Pos;
                vCheckPos.y -= 1;
                vCur = new Vector3(1f, 0f, 0f);
                m_vNewPos.z = 0f;
                m_vReel2Pos.z = 0f;
                vCur.z = 0f;
                Vector3 vOriginCur = vCur;

                vNew = (m_vNewPos - m_vReel2Pos).normalized;

                // 회전 방향 축
                Vector3 vAxis = new Vector3(0, 0f, 1f);

                // Same half-plane test as in arming (its sign is that of dy). bSmallDegree tracks
                // which half the finger is in. bComodi or bRComodi marks a frame where the finger
                // crossed into the other half, so that frame is exempt from the lock and unlock
                // tests below.
                Vector3 vDot = Vector3.Cross(vNew, vAxis);
                bool bComodi = false;
                bool bRComodi = false;
                if (Vector3.Dot(vDot, vCur) < 0)
                {
                    if (!bSurfaceLock)
                    {
	                    // The angle between the first click and the current finger direction is
	                    // compared with last frame's, and the absolute change is added to every
	                    // accumulator. Going from 30° to 42° adds 12. That angle never exceeds
	                    // 180°, so past the half turn it shrinks, and the absolute value still
	                    // counts the motion.
	                    m_CurCrossDegree = Vector3.Angle(vMouseStartDir, vMouseEndDir);
	                        if(m_BeforDegree != m_CurCrossDegree){
		                    m_DamageDegree += Mathf.Abs(m_CurCrossDegree - m_BeforDegree);
		                    m_TensionDegree += Mathf.Abs(m_CurCrossDegree - m_BeforDegree);
		                    m_DistensDegree += Mathf.Abs(m_CurCrossDegree - m_BeforDegree);
		                    m_SoundDegree +=Mathf.Abs(m_CurCrossDegree - m_BeforDegree);
		                    m_BeforDegree = m_CurCrossDegree;	
		                    // The click sound plays each time m_ReelSpeed degrees have built up.
		                    if(m_SoundDegree >= GameDataObject.GetInstance().m_ReelSpeed)
		                    {
		                        GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(11, false);
		                        m_SoundDegree = 0;
		                    }
                        }
                    }
                    if (!bSmallDegree)
                    {
                        bSmallDegree = true;
                        bComodi = true;
                    }
                    m_fDegree = Vector3.Angle(vCur, vNew);
                }
                else if (Vector3.Dot(vDot, vCur) > 0)
                {
                    if(!bSurfaceLock){
	                    m_CurDotDegree = Vector3.Angle(vMouseStartDir, vMouseEndDir);
	                    if(m_BeforDegree != m_CurDotDegree ){
		                    m_DamageDegree += Mathf.Abs(m_CurDotDegree - m_BeforDegree);
		                    m_TensionDegree += Mathf.Abs(m_CurDotDegree - m_BeforDegree);
		                    m_DistensDegree +=Mathf.Abs(m_CurDotDegree - m_BeforDegree);
		                    m_SoundDegree +=Mathf.Abs(m_CurDotDegree - m_BeforDegree);
		                    m_BeforDegree = m_CurDotDegree;
		                    if(m_SoundDegree >= GameDataObject.GetInstance().m_ReelSpeed)
		                    {
		                        GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(11, false);
		                        m_SoundDegree = 0;
		                    }
	                    }
	                }
                    if (bSmallDegree)
                    {
                        bSmallDegree = false;
                        bRComodi = true;
                    }
                    m_fDegree = 360f - Vector3.Angle(vCur, vNew);
                }
                // One damage hit is dealt each time m_ReelDamageAngle degrees build up. Both
                // damage accumulators restart from zero, so the short-damage rollover cannot count
                // the same degrees again.
                if (m_DamageDegree >= GameDataObject.GetInstance().m_ReelDamageAngle && !bSurfaceLock)
                {
                    m_DamageDegree = 0f;
                    m_ShortDamageDegree = 0f;
                    CalculationDamage(true);
                }
                // The accepted direction makes m_fDegree decrease. A frame where it grows (and no
                // half was crossed) locks the reel: accumulators stop growing and the sprite stops
                // turning. A later decrease unlocks it. For example, 100 → 95 turns, 95 → 98
                // locks, and 98 → 96 unlocks.
                if (!bSurfaceLock)
                {
                    if (m_fprevDegree < m_fDegree && !bRComodi)
                    {
                        bSurfaceLock = true;
                        bFlag = false;
                        if (bReelMove)
                        {
                            bReelMove = false;

                        }
                    }
                    gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, m_fDegree));
                }
                else if (bSurfaceLock && this.m_fprevDegree > m_fDegree && !bComodi)
                {
                    bSurfaceLock = false;
                }
                m_fprevDegree = m_fDegree;



                // bFlag means the reel actually advanced this frame. It is true only when unlocked
                // and the finger moved, and this overrides the quadrant result above.
                if (!bSurfaceLock)
                {
                    gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, m_fDegree));
                    bFlag = true;
                    if (!bReelMove)
                    {

                        bReelMove = true;
                    }
                    if (m_vOldPos == m_vNewPos)
                    {
                        bFlag = false;
                        if (bReelMove)
                        {
                            bReelMove = false;

                        }
                    }
                }
                else
                {
                    if (bReelMove)
                    {
                        bReelMove = false;

                    }
                    bFlag = false;
                }
                bEnable = false;

                m_vOldPos = m_vNewPos;


                // Tension growth depends on the fish's skill state.
                float tension = 0f;
                if (fish != null)
                {
                    if (fish.GetComponent<cFightingFish>().GetSkillEffect())
                    {
                        tension = CalculationTension(bFlag, sttk, 0.1f);
                    }
                    else if (fish.GetComponent<cFightingFish>().GetSkillActivity())
                    {
                        tension = CalculationTension(bFlag, sttk, 0);
                    }
                    else
                    {
                        tension = CalculationTension(bFlag, sttk, 1);
                    }

                    // In the tutorial, after 1.5 s of reeling with a skill flag set, the game
                    // pauses and the matching tip is shown. Both skill flags are then cleared, so
                    // this happens once.
                    if (SharedObject2.GetInstance().m_IsTutorial)
                    {
                        // 가변줄
                        if (SharedObject2.GetInstance().m_Skill1)
                        {
                            m_Skill1Time += Time.deltaTime;
                            SharedObject2.GetInstance().m_TutorialSkillAct = true;
                            if (m_Skill1Time >= 1.5f)
                            {
                                GameObject sceneView = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
                                GameObject viewCenter = sceneView.transform.FindChild("Anchor").transform.FindChild("TutorialTip").gameObject;
                                GameObject resultViewLabel = viewCenter.transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject;
                                if (SharedObject2.GetInstance().g_TutorialNum == "2")
                                {
                                    sceneView.SetActive(true);
									if (GameObject.Find ("Ingame")) {
										GameObject.Find ("Tutorial").transform.FindChild ("Camera/Anchor/popup_alarm/range").gameObject.SetActive (false);
										GameObject.Find ("Tutorial").transform.FindChild ("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive (false);
										GameObject.Find ("Tutorial").transform.FindChild ("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive (false);
										GameObject.Find ("Tutorial").transform.FindChild ("Camera/Anchor/popup_alarm").gameObject.SetActive (false);
									}
                                    GlobalFunc.ShowTutorial("16", resultViewLabel);
                                    GameObject.Find("SkillObj").GetComponent<SkillObj>().SetSkillCoolTime();
                                    SharedObject2.GetInstance().m_StopIngame = true;
                                    SharedObject2.GetInstance().m_TutorialReel = false;
                                }
                                SharedObject2.GetInstance().m_Skill1 = false;
                                SharedObject2.GetInstance().m_TutorialSkillAct = false;
                            }
                        }
                        else if (SharedObject2.GetInstance().m_Skill2)
                        {
                            m_Skill2Time += Time.deltaTime;
                            SharedObject2.GetInstance().m_TutorialSkillAct = true;
                            if (m_Skill2Time >= 1.5f)
                            {
                                GameObject sceneView = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
                                GameObject viewCenter = sceneView.transform.FindChild("Anchor").transform.FindChild("TutorialTip").gameObject;
                                GameObject resultViewLabel = viewCenter.transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject;
                                if (SharedObject2.GetInstance().g_TutorialNum == "2")
                                {
                                    sceneView.SetActive(true);
									if (GameObject.Find ("Ingame")) {
										GameObject.Find ("Tutorial").transform.FindChild ("Camera/Anchor/popup_alarm/range").gameObject.SetActive (false);
										GameObject.Find ("Tutorial").transform.FindChild ("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive (false);
										GameObject.Find ("Tutorial").transform.FindChild ("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive (false);
										GameObject.Find ("Tutorial").transform.FindChild ("Camera/Anchor/popup_alarm").gameObject.SetActive (false);
									}
                                    GameObject.Find("SkillObj").GetComponent<SkillObj>().SetSkillCoolTime();
                                    GlobalFunc.ShowTutorial("17", resultViewLabel);
                                }
                                SharedObject2.GetInstance().m_StopIngame = true;
                                SharedObject2.GetInstance().m_TutorialReel = false;
                                SharedObject2.GetInstance().m_Skill2 = false;
                                SharedObject2.GetInstance().m_TutorialSkillAct = false;
                            }
                        }
                        else if (SharedObject2.GetInstance().m_Skill3)
                        {
                        }
                    }
                }

                // -1000 is CalculationTension's signal that the tension limit was exceeded. The
                // rest of this frame is skipped.
                if (tension == -1000)
                {
                    return;
                }


                CalculationAnimation(bFlag);
                // bLock is !bFlag, so on a frame where the reel did not advance,
                // CalculationDistance takes its locked path and does not pull the fish in.
                CalculationDistance(true, tension, !bFlag);

                // m_bFightingSuccess is set by CalculationDistance once the distance reaches zero.
                if (m_bFightingSuccess)
				{
					Ingame UIController = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
					if (bGameResultOK) 
					{
						UIController.FightingSuccess();
                    }
				}



            }
        }
    }

    /// <summary>
    /// Auto-mode reeling. Instead of finger motion, the reel angle drops at 800°/s times the bait's
    /// speed factor. That change feeds the same accumulators and the same damage, tension and
    /// distance pipeline as manual play, with bFlag always true. The reel only turns while the fish
    /// is not hiding.
    /// </summary>
    void AutoTensionUpState(GameObject fish)
    {
        Vector3 vMouseStartDir = new Vector3(0f, 0f, 0f);
        Vector3 vMouseEndDir = new Vector3(0f, 0f, 0f);
        if (m_ClickFlage)
        {
            Vector3 vRight = new Vector3(1, 0f, 0f);
            Vector3 vClickMousePos = Input.mousePosition;
            vClickMousePos.y = Screen.height - vClickMousePos.y;

            vMouseStartDir = (m_ClickPos - m_vReel3Pos).normalized;
            vMouseEndDir = (vClickMousePos - m_vReel3Pos).normalized;
        }

        Vector3 mousePos = Input.mousePosition;
        mousePos.y = Screen.height - mousePos.y;

        bool bFlag = false;
        m_vNewPos = mousePos;

        // 기준 벡터 및 정규화
        Vector3 vCheckPos = m_vReel2Pos;
        vCheckPos.y -= 1;
        Vector3 vCur = (vCheckPos - m_vReel2Pos).normalized;
        Vector3 vNew = (m_vNewPos - m_vReel2Pos).normalized;

        // 현재까지 게이지 누적치
        float sttk = 0f;

        float fDgr = 90f;

        Vector3 vMouseDir = new Vector3(0f, 0f, 0f);
        Vector3 vDir = new Vector3(0f, 0f, 0f);

        Vector3 vMousePos = Input.mousePosition;
        vMousePos.y = Screen.height - vMousePos.y;
        vMouseDir = (vMousePos - m_vReel3Pos).normalized;
        float disAngle = m_DamageDegree - m_HoldAngle;


        float fangle = Vector3.Angle(m_BeforMousePosHold, vMouseDir);

        {
            // The auto path adds to m_fAccumRotate from the raw mouse delta since the last frame,
            // and CalculationDamage zeroes it on each hit.
            m_fAccumRotate += fDgr * (m_vOldPos.x - m_vNewPos.x) * 0.017453292F / 2;

			float offset = Time.deltaTime * 1000;
            m_fAccumRotate += fDgr * (m_vNewPos.y - m_vOldPos.y) * 0.017453292F /2;

            bFlag = true;



            // 기준 벡터 및 정규화
            vCheckPos = m_vReel2Pos;
            vCheckPos.y -= 1;
            vCur = new Vector3(1f, 0f, 0f);
            m_vNewPos.z = 0f;
            m_vReel2Pos.z = 0f;
            vCur.z = 0f;

            Vector3 vOriginCur = vCur;
            vNew = (m_vNewPos - m_vReel2Pos).normalized;

            // 회전 방향 축
            Vector3 vAxis = new Vector3(0, 0f, 1f);
        }


        eFightingFishState eFState = GameDataObject.GetInstance().m_Fish.GetFightingFishState();
        if (eFState != eFightingFishState.eFightingFishState_Hide)
        {

            float autoSpeed = 800f;
            // A non-empty table value is parsed as a multiplier. Otherwise the base speed is used.
            // With deltaTime 0.016 and "1.5", the reel turns 0.016*800*1.5 = 19.2° this frame.
            string AutoBaitReelSpeed = AutoBaitTable.GetReelSpeed(SharedObject2.GetInstance().SavedBaitID);
            if (AutoBaitReelSpeed != string.Empty)
            {
                float value = System.Convert.ToSingle(AutoBaitReelSpeed);
                m_fDegree -= (Time.deltaTime * autoSpeed * value);
            }
            else
            {
                Debug.Log("Invalid auto bait");
                m_fDegree -= (Time.deltaTime * autoSpeed);
            }
        }
        // The change since last frame (19.2 in that example) is added to each accumulator. A
        // hidden fish leaves m_fDegree unchanged, so nothing is added.
        m_CurCrossDegree = Mathf.Abs(this.m_fprevDegree - m_fDegree);
        m_DamageDegree += Mathf.Abs(m_CurCrossDegree);
        m_TensionDegree += Mathf.Abs(m_CurCrossDegree);
        m_DistensDegree += Mathf.Abs(m_CurCrossDegree);
        m_SoundDegree += Mathf.Abs(m_CurCrossDegree);
        m_BeforDegree = m_CurCrossDegree;
        if (m_SoundDegree >= GameDataObject.GetInstance().m_ReelSpeed)
        {
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(11, false);
            m_SoundDegree = 0;
        }
        // Keeps the angle bounded: past -360 it restarts from 0. m_fprevDegree takes the wrapped
        // value, so the next frame's difference is measured from 0.
        if (m_fDegree < -360)
        {
            m_fDegree = 0;
        }
        // Same damage trigger as manual play, without the lock condition, since auto mode never
        // locks.
        if (m_DamageDegree >= GameDataObject.GetInstance().m_ReelDamageAngle)
        {
            m_DamageDegree = 0f;
            m_ShortDamageDegree = 0f;
            CalculationDamage(true);
        }
        gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, m_fDegree));
        m_fprevDegree = m_fDegree;
        bFlag = true;


        bEnable = false;
        m_vOldPos = m_vNewPos;

        float tension = 0f;
        if (fish != null)
        {
            if (fish.GetComponent<cFightingFish>().GetSkillEffect())
            {
                tension = CalculationTension(bFlag, sttk, 0.1f);
            }
            else if (fish.GetComponent<cFightingFish>().GetSkillActivity())
            {
                tension = CalculationTension(bFlag, sttk, 0);
            }
            else
            {
                tension = CalculationTension(bFlag, sttk, 1);
            }
        }

        CalculationAnimation(bFlag);
        CalculationDistance(true, tension, !bFlag);

        if (m_bFightingSuccess)
        {
            Ingame UIController = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
            if (bGameResultOK) 
			{
				UIController.FightingSuccess();
			}
        }
    }

    /// <summary>
    /// Auto mode switches between two states with hysteresis on the fish's max tension: it reels
    /// until tension passes AutoUpTentionLimit of the max, then idles until tension falls below
    /// AutoDownTentionLimit. With a max of 200 and the default limits, it reels until above 180 and
    /// rests until below 20.
    /// </summary>
    void AutoRotate(GameObject fish)
    {
        float mytension = SharedObject2.GetInstance().m_CurFishMaxTension;
        if (!AutoTensionUp)
        {
            // The switch to reeling takes effect on the next frame.
            if (m_fAccumTension < mytension * AutoDownTentionLimit)
            {
                AutoTensionUp = true;
                return;
            }
            //No Hold state

            bSurfaceLock = false;

            m_PerfectHoldingOverEffect.SetActive(false);
            eFightingFishState state = GameDataObject.GetInstance().m_Fish.GetFightingFishState();
            Debug.Log("cReel2 --> AutoRotate(.).eFightingFishState:" + state);
            if (state == eFightingFishState.eFightingFishState_Hide)
            {
                FishHideRecorveryHelthNoHold();
            }
            Debug.Log("cReel2 --> m_fAccumTension:" + m_fAccumTension);
            Debug.Log("cReel2 --> m_bStartSubTension:" + m_bStartSubTension);
            if (m_fAccumTension > 0)
            {
                if (!m_bStartSubTension)
                {
                    m_bStartSubTension = true;
                    m_fSubTime = Time.time;
                    m_fSubAccumTime = 0f;
                }
                else if (m_fAccumTension > 0f)
                {
                    if (m_fSubTime + 1.0f < Time.time)
                    {
                        m_fSubTime = Time.time;

                        m_iSubTimeCount++;
                    }
                    float fSubValue = (SharedObject2.GetInstance().m_TensionRecovery * Time.deltaTime);
                    if (SharedObject2.GetInstance().m_IsTutorial)
                    {
                        if(SharedObject2.GetInstance().m_StopIngame)
                        {
                            fSubValue = 0;
                            if (SharedObject2.GetInstance().m_TutorialHp)
                            {

                                GameObject.Find("Tutorial").transform.FindChild("Camera").FindChild("Anchor").transform.FindChild("guide_hp").gameObject.SetActive(true);

                                GameObject sceneView = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
                                GameObject viewCenter = sceneView.transform.FindChild("Anchor").transform.FindChild("TutorialTip").gameObject;
                                GameObject resultViewLabel = viewCenter.transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject;
								if (SharedObject2.GetInstance ().g_TutorialNum == "1") {
									sceneView.SetActive (true);
									if (GameObject.Find ("Ingame")) {
										GameObject.Find ("Tutorial").transform.FindChild ("Camera/Anchor/popup_alarm/range").gameObject.SetActive (false);
										GameObject.Find ("Tutorial").transform.FindChild ("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive (false);
										GameObject.Find ("Tutorial").transform.FindChild ("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive (false);
										GameObject.Find ("Tutorial").transform.FindChild ("Camera/Anchor/popup_alarm").gameObject.SetActive (false);
									}
									GlobalFunc.ShowTutorial("6", resultViewLabel);
								}
                                SharedObject2.GetInstance().m_TutorialHp = false;
                                SharedObject2.GetInstance().m_TutorialReel = false;
                            }
                        }
                        else
                        {
                            if (state != eFightingFishState.eFightingFishState_Hide)
                            {
                                m_fAccumTension -= fSubValue;
                            }
                        }
                    }
                    else
                    {
                        // Unlike FishingRelease, auto idling subtracts plain decay, with no
                        // TensionDownValue factor.
                        if (state != eFightingFishState.eFightingFishState_Hide)
                        {
                            m_fAccumTension -= fSubValue;
                        }
                    }
                    if (m_fAccumTension < 0)
                    {
                        m_fAccumTension = 0;
                    }

                    float fmyRotSpeed = (360f * fSubValue / 40f);
                    SharedObject2.GetInstance().bReelRoll = false;
                    Ingame UIController = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
                    if (!SharedObject2.GetInstance().m_StopIngame)
                    {
                        UIController.SetTensionUI(m_fAccumTension);
                    }
                    // Here the reset threshold is 1% of the fish's max tension, not of the
                    // player's current tension.
                    mytension *= 0.01f;

                    CalculationDistance(false, fmyRotSpeed, true);

                    CalculationAnimation(false);



                    if (m_fAccumTension < mytension || m_fAccumTension <= 0)
                    {
                        ResetSubTension();
                        if (!SharedObject2.GetInstance().m_StopIngame)
                        {
                            UIController.SetTensionUI(m_fAccumTension);
                        }


                    }
                }
                else
                {
                    m_fAccumTension = 0;
                    m_bStartSubTension = false;
                    m_fSubTime = 0;
                }
            }
            else
            {
                // Same low-tension failure timer as FishingRelease, but without the looping alert
                // sound.
                Debug.Log("cReel2 --> 222 bGameResultOK:" + bGameResultOK);
                if (m_fAccumTension <= 0 && !SharedObject2.GetInstance().m_IsTutorial)
                {
                    Ingame UIController = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
                    if (bGameResultOK)
                    {
                        SharedObject2.GetInstance().LandingFail = LANDINGFAIL.LANDINGFAIL_TENSION_LOW;
                        m_LowTensionTime += Time.deltaTime;
                        GameObject.Find("Ingame").GetComponent<Ingame>().m_FightingCamera.transform.Find("effect_tentionalert").gameObject.SetActive(true);
                        m_LowTensionFlage = true;
                        if (m_LowTensionTime >= GameDataObject.GetInstance().m_FishLimitLowTensionTime)
                        {
                            Debug.Log("!@#!@#!@#!@#!@#!@#$!@$!@$!@$!@#!@#!@#");
                            if (!SharedObject2.GetInstance().g_GBaitGuideStart && !SharedObject2.GetInstance().g_SuperRaidGuide)
                            {
                                UIController.FightingFail();

                            }
                            else if (SharedObject2.GetInstance().g_SuperRaidGuideFighting)
                            {
                                UIController.FightingFail();

                            }
                        }
                    }
                }

                CalculationDistance(false, 0, true);

            }

            // Flush leftover damage degrees before clearing them, as in FishingRelease.
            SetShortDamageValue();
            InitDamageValue();
            SharedObject2.GetInstance().m_Holding = false;
            m_PerfectHold.CheckPerfectHolding();
            m_HoldingStartFlage = true;
            m_PerfectOverFlage = true;

            m_PerfectGameAlpaTime += Time.deltaTime;
			if (m_PerfectGameAlpaTime >= 1f)
			{
				m_Ingame.SetPerfectHoldingAlpa(false);
				m_PerfectGameAlpaTime = 0;
			}

        }
        else
        {
            if (AutoTensionUp)
            {
                if (m_fAccumTension > mytension * AutoUpTentionLimit)
                {
                    Debug.Log("m_fAccumTension : " + m_fAccumTension);
                    Debug.Log("mytension : " + mytension);

                    AutoTensionUp = false;

                    // Leaving reel mode stops the click sound (11).
                    autoRotateSound = false;
                    GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(11);

                    return;
                }


                AutoTensionUpState(fish);
            }
        }
    }

	/// <summary>
	/// Per-frame driver. In order: bail out during the auto-fishing raid popup; handle a skill
	/// animation that pulls the fish; run timers, the distance warning, passive recovery and effect
	/// spawn/cleanup; clear the low-tension alert; then run manual or auto reeling, followed by the
	/// tension-quake and tutorial guide updates.
	/// </summary>
	void Update () {
		GameObject AutoFishOn = GameObject.Find("Popup_Basic").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_a-1").gameObject;
		// While the basic popup shows this resource id, the reel does nothing at all this frame.
		if(AutoFishOn.GetComponent<PopupAfter>().res_id == "Event_AutoFishing_Raid"){
			return;
		}

		//skill update
		GameObject fish = GameObject.Find("FightingFish");
		Ingame fingui = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
		// During a skill animation only distance and UI are updated. The distance is rounded to
		// two decimals before the test, so 0.004 becomes "0.00", parses as 0, and counts as
		// success.
		if (fish != null && SharedObject2.GetInstance().g_SkillAniPlaying)
		{
			Vector3 fPos = GameDataObject.GetInstance().m_Fish.GetFightingFishPos();
			fingui.UpdateFishUI(fPos);


			GameObject characterObj = GameDataObject.GetInstance().m_MyCharacter.GetCharacterObject();
			Vector3 CharacterPos = characterObj.transform.position;
			Vector3 FishPos = GameDataObject.GetInstance().m_Fish.GetFightingFishPos();
			float dist = Vector3.Distance(CharacterPos, FishPos) * GameDataObject.GetInstance().m_fDistanceValue - 3f;

			string temp = string.Format("{0:0.00}", dist);
			float flMin = System.Convert.ToSingle(temp);
			fingui.SetFishDistanceLabel(temp);
			fingui.SetFishDistance(temp);
			if(flMin <= 0f)
			{
				fingui.FightingSuccess();
				SharedObject2.GetInstance().g_SkillAniPlaying = false;
			}
			Debug.Log("g_SkillAniPlaying is True");
			return;
		}

        // While m_CriFlage is set, every damage hit is a critical one. The window closes after
        // m_CriTimer seconds.
        if (m_CriFlage)
        {
            m_CriTime += Time.deltaTime;
            if (m_CriTime >= GameDataObject.GetInstance().m_CriTimer)
            {
                m_CriTime = 0;
                m_CriFlage = false;
            }
        }

        FishDist();

        AllWaysRecorveryHelth();
        CreatePerfectHoldingStartEffect();
        DeletePerfectHoldingEffect();
        if (m_ClickFlage)
        {
            Vector3 vRight = new Vector3(1, 0f, 0f);
            Vector3 vMousePos = Input.mousePosition;
            vMousePos.y = Screen.height - vMousePos.y;

            Vector3 vMouseStartDir = m_ClickPos - m_vReel3Pos;
            Vector3 vMouseEndDir = vMousePos - m_vReel3Pos;
        }




        // Tension rose above zero after a low-tension spell: hide the alert, stop sound 13, reset
        // the timer and re-arm the sound for the next spell.
        if (m_fAccumTension > 0 && m_LowTensionFlage)
        {
            GameObject.Find("Ingame").GetComponent<Ingame>().m_FightingCamera.transform.Find("effect_tentionalert").gameObject.SetActive(false);
            GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(13);
            m_LowTensionTime = 0;
            m_LowTensionFlage = false;
            m_LowTensionSoundFlage = true;
        }


		int nCurAninameIndex = GameDataObject.GetInstance().m_MyCharacter.GetCurAninameIndex();
		// While the character plays animation index 6, no reel input or auto reeling runs.
		if(nCurAninameIndex == 6)
		{
			return;
		}
        
		if(SharedObject2.GetInstance().currentAuto == false)
		{
			// The tutorial's first HP step blocks reeling and forces the released path every
			// frame.
			if(SharedObject2.GetInstance().g_TutorialNum == "1" && SharedObject2.GetInstance().m_TutorialHp)
			{
				Debug.LogWarning("block InputRotate(.)");
				FishingRelease();
			}	
			else
			{
				InputRotate(fish);
			}
		}
		else
		{
			AutoRotate(fish);
		}

        Ingame UIController = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");

        // The tension bar's quake plays once when the percentage reaches the high-tension value,
        // and stops once when it drops below. m_TensionAniFlage makes each call happen only on the
        // transition.
        if (GameDataObject.GetInstance().m_HighTensionValue <= UIController.GetCurTensionPer())
        {
            if (m_TensionAniFlage)
            {
                m_TensionAniObj.GetComponent<Animation>().Play("tension_quake");
                m_TensionAniFlage = false;

            }
        }
        else if (!m_TensionAniFlage)
		{
            m_TensionAniObj.GetComponent<Animation>().Stop("tension_quake");
			m_TensionAniFlage = true;
		}

		// Outside the main tutorial, the two guide panels follow the fight state. In the
		// semi-tutorial, the hold guide shows while the fish hides and the casting guide
		// otherwise. In every other case both are hidden.
		if(!SharedObject2.GetInstance().m_IsTutorial)
		{
			if(SharedObject2.GetInstance().bFight)
			{
				if(SharedObject2.GetInstance().g_SimiTutorial)
				{
					eFightingFishState state = GameDataObject.GetInstance().m_Fish.GetFightingFishState();
					if(state == eFightingFishState.eFightingFishState_Hide)
					{
						GameObject.Find("Tutorial").transform.FindChild("Camera").FindChild("Anchor").transform.FindChild("guide_casting5").gameObject.SetActive(false);
						GameObject.Find("Tutorial").transform.FindChild("Camera").FindChild("Anchor").FindChild("guide_holding").FindChild("Panel_hold5").gameObject.SetActive(true);
					}
					else
					{
						GameObject.Find("Tutorial").transform.FindChild("Camera").FindChild("Anchor").transform.FindChild("guide_casting5").gameObject.SetActive(true);
						GameObject.Find("Tutorial").transform.FindChild("Camera").FindChild("Anchor").FindChild("guide_holding").FindChild("Panel_hold5").gameObject.SetActive(false);
					}
				}
				else
				{
					GameObject.Find("Tutorial").transform.FindChild("Camera").FindChild("Anchor").transform.FindChild("guide_casting5").gameObject.SetActive(false);
					GameObject.Find("Tutorial").transform.FindChild("Camera").FindChild("Anchor").FindChild("guide_holding").FindChild("Panel_hold5").gameObject.SetActive(false);
				}
			}
			else
			{
				GameObject.Find("Tutorial").transform.FindChild("Camera").FindChild("Anchor").transform.FindChild("guide_casting5").gameObject.SetActive(false);
				GameObject.Find("Tutorial").transform.FindChild("Camera").FindChild("Anchor").FindChild("guide_holding").FindChild("Panel_hold5").gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Per-fight reset, called from outside before a fight: zero rotation, reset the decay and
	/// degree accumulators, start tension from the player's current tension, and destroy any
	/// leftover holding effects.
	/// </summary>
	public void Initialize()
	{
		transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
		m_bEnableRoll = false;

		m_sClickXPos = "left";
		m_sClickYPos = "up";

		m_fDegree = 0f;
		m_fprevDegree = m_fDegree;
		m_fOldDegree = 0f;

		cFishInfo fInfo = XmlDatabase.GetInstance().GetFishInfo(System.Convert.ToInt32(SharedObject2.GetInstance().curFishID));

        // The starting tension offset mixes rarity and grade. Rarity 3 with revision 10 plus grade
        // 2 with revision 5 gives 40/100 = 0.4.
        m_TensionStart = (SharedObject2.GetInstance().curFishRarity * GameDataObject.GetInstance().m_RarityRevision + SharedObject2.GetInstance().curFishGrade * GameDataObject.GetInstance().m_GradeRevision) / 100f;
        m_fAccumTension = SharedObject2.GetInstance().m_PlayerCurTension;

        m_fAccumRotate = 0;
		m_bStartSubTension = false;


		m_iSubTimeCount = 1;
		m_fSubTime = 0;
		m_fSubAccumRotate = 0;
		m_fSubAccumTime = 0;
		m_bHitReel = false;
		m_bFightingSuccess = false;
		m_TensionDegree = 0f;
		m_DistensDegree = 0f;
		m_LowTensionTime = 0f;
		// Each effect object is destroyed before the list is cleared, so no effect stays in the
		// scene after a reset.
		for(int i = 0; i < m_HoldingEffectList.Count; ++i)
		{
			UnityEngine.Object.Destroy(m_HoldingEffectList[i].m_EffectObj);

		}
		m_HoldingEffectList.Clear();
		m_HoldRecoveryLifeTime = 0f;
	}


	public void SetStartTension(float tensionValue)
    {
        m_fAccumTension = tensionValue;
    }

    /// <summary>
    /// Disarms tension decay. The next released frame re-stamps the start time before subtracting
    /// again.
    /// </summary>
    void ResetSubTension()
    {
        m_iSubTimeCount = 1;
        m_bStartSubTension = false;
    }

    /// <summary>
    /// Adds tension for the degrees reeled and checks the failure limit. It returns -1000 when the
    /// limit ended the fight outside the tutorial, and the clamped growth rate otherwise. The
    /// growth rate is basic × (1 + (strength − Atk)/Atk), which equals basic × strength/Atk. For
    /// example, basic 10, strength 150 and Atk 100 give 15.
    /// </summary>
    float CalculationTension(bool bRotate, float fRotate, float ratio)
    {
        Ingame UIController = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
        eFightingFishState eFState = GameDataObject.GetInstance().m_Fish.GetFightingFishState();
        float fOffSetTension = GameDataObject.GetInstance().m_Fish.GetFightingFishTensionOffset();
        float m_fWeight = SharedObject2.GetInstance().curFishWeight;
        float m_fHeight = SharedObject2.GetInstance().curFishHeight;
        int m_nRarity = SharedObject2.GetInstance().curFishRarity;
        float m_fDgr = 0f;
        float tensionStart = 0f;
        float maxValue = SharedObject2.GetInstance().m_CurFishMaxTension;
        FishTypeData fish_type_data = GameDataObject.GetInstance().m_Fish.GetFishTypeData(SharedObject2.GetInstance().m_FishInfo.m_FishType);
        m_fDgr = SharedObject2.GetInstance().m_BasicTensionGrow * (1 + (fish_type_data.m_FishStrength - System.Convert.ToSingle(CCharacterStatusInfo.Total.Atk)) / System.Convert.ToSingle(CCharacterStatusInfo.Total.Atk));

        // The unclamped rate is shared for OverHoldingTensionGrow, so hold penalties scale with it
        // even beyond the clamp.
        SharedObject2.GetInstance().m_FinalTensionGrowValue = m_fDgr;

        // The rate is clamped between basic × m_TensionMinValue and basic × m_TensionMaxValue.
        if(SharedObject2.GetInstance().m_BasicTensionGrow * GameDataObject.GetInstance().m_TensionMaxValue <= m_fDgr){
        	m_fDgr = SharedObject2.GetInstance().m_BasicTensionGrow * GameDataObject.GetInstance().m_TensionMaxValue;
        }
        if (SharedObject2.GetInstance().m_BasicTensionGrow * GameDataObject.GetInstance().m_TensionMinValue >= m_fDgr)
        {
            m_fDgr = SharedObject2.GetInstance().m_BasicTensionGrow * GameDataObject.GetInstance().m_TensionMinValue;
        }

        GameObject fish = GameObject.Find("FightingFish");

        // While the fish's skill activity is on, the per-degree tension is zero (the last factor
        // is 0.0), so reeling adds nothing. m_PumpingSkill remembers to stop vibration once when
        // the activity ends.
        if (fish.GetComponent<cFightingFish>().GetSkillActivity())
        {
            tensionStart = m_fDgr / 360f * (1f - System.Convert.ToSingle(CCharacterStatusInfo.Total.m_TensionResist) / 100) * 0.0f;
            m_PumpingSkill = true;
        }
        else
        {
            if (m_PumpingSkill)
            {
                GameObject.Find("UnityCom").GetComponent<AndroidComBase>().StopVibrator();
                m_PumpingSkill = false;
            }

            //HighTension

            if (GameDataObject.GetInstance().m_HighTensionValue <= UIController.GetCurTensionPer())
            {
                float fSkillTentionDescend = fish.GetComponent<cFightingFish>().fTesion_Regi_Descend;

                // Per-degree tension at high tension is rate/360 × (1 − resist/100 × descend) × (1
                // − highResist/100). With rate 15, resist 20, descend 1 and no high resist, that
                // is 15/360 × 0.8 ≈ 0.033, so a 90° turn adds 3.
                tensionStart = m_fDgr / 360f * (1f - System.Convert.ToSingle(CCharacterStatusInfo.Total.m_TensionResist) / 100 * fSkillTentionDescend) * (1f - System.Convert.ToSingle(CCharacterStatusInfo.Total.m_HighTensionResist) / 100);
            }
            else
            {
                float fSkillTentionDescend = fish.GetComponent<cFightingFish>().fTesion_Regi_Descend;

                tensionStart = m_fDgr / 360f * (1f - System.Convert.ToSingle(CCharacterStatusInfo.Total.m_TensionResist) / 100 * fSkillTentionDescend);
            }
        }

        // While the fish has strength, tension grows by the banked degrees only on frames that
        // advanced, and the bank is then emptied. An exhausted fish instead adds a flat tenth of
        // the per-degree value on every call.
        if (GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength > 0)
        {
            if (bRotate)
            {
                m_fAccumTension += (tensionStart * m_TensionDegree);
                m_TensionDegree = 0f;
            }
            if (!SharedObject2.GetInstance().m_StopIngame)
            {
                UIController.SetTensionUI(m_fAccumTension);
            }

            // Failure at max × m_TensionMaxPer. Outside the tutorial this returns the sentinel
            // even when bGameResultOK is false.
            if (m_fAccumTension >= maxValue * m_TensionMaxPer)
            {
                Debug.Log("105% tension : " + maxValue * m_TensionMaxPer);
                Debug.Log("m_fAccumTension : " + m_fAccumTension + "mytension : " + maxValue);
                if (!SharedObject2.GetInstance().m_IsTutorial)
                {
                    if (bGameResultOK)
					{
                        SharedObject2.GetInstance().LandingFail = LANDINGFAIL.LANDINGFAIL_TENSION_OVER;
                        UIController.SetTensionGageMax();
                        Debug.Log("!@#!@#!@#!@#!@#!@#$!@$!@$!@$!@#!@#!@#");
                        if (!SharedObject2.GetInstance().g_GBaitGuideStart && !SharedObject2.GetInstance().g_SuperRaidGuide)
                        {
							UIController.FightingFail();

                        }
                        else if (SharedObject2.GetInstance().g_SuperRaidGuideFighting)
                        {
							UIController.FightingFail();

                        }
                    }
                    return -1000;
                }
            }
        }
        else
        {
            if (bRotate)
            {
                m_fAccumTension += (tensionStart * 0.1f);
            }
            else
            {
                m_fAccumTension += (tensionStart * 0.1f);
            }
            if (!SharedObject2.GetInstance().m_StopIngame)
            {
                UIController.SetTensionUI(m_fAccumTension);
            }

            if (m_fAccumTension >= maxValue * m_TensionMaxPer)
            {
                Debug.Log("105% tension : " + maxValue * m_TensionMaxPer);
                Debug.Log("m_fAccumTension : " + m_fAccumTension + "mytension : " + maxValue);
                // The exhausted-fish path also ignores the limit during tutorial indices 7 and 8.
                if (!SharedObject2.GetInstance().m_IsTutorial && SharedObject2.GetInstance().g_CurTutorialIndex != "7" && SharedObject2.GetInstance().g_CurTutorialIndex != "8")
                {
                    if (bGameResultOK) 
					{
                        SharedObject2.GetInstance().LandingFail = LANDINGFAIL.LANDINGFAIL_TENSION_OVER;
                        UIController.SetTensionGageMax();
						Debug.Log("!@#!@#!@#!@#!@#!@#$!@$!@$!@$!@#!@#!@#");
						if (!SharedObject2.GetInstance().g_GBaitGuideStart && !SharedObject2.GetInstance().g_SuperRaidGuide)
						{
							UIController.FightingFail();

						}
						else if (SharedObject2.GetInstance().g_SuperRaidGuideFighting)
						{
							UIController.FightingFail();

						}
                    }
                    return -1000;
                }
            }
        }
        return m_fDgr;
    }

    /// <summary>
    /// Once per second, the fish regains its type's life recovery, scaled by the raid multipliers
    /// and capped at max HP. A recovery of 5 with a raid multiplier of 0.5 adds 2.5. The timer
    /// restarts at zero, so any time past the full second is dropped.
    /// </summary>
    void AllWaysRecorveryHelth()
    {
        m_AllWaysRecoveryLifeTime += Time.deltaTime;
        if (m_AllWaysRecoveryLifeTime >= 1.0f)
        {
            float recoveryLife = 0;
            FishTypeData fish_type_data = GameDataObject.GetInstance().m_Fish.GetFishTypeData(SharedObject2.GetInstance().m_FishInfo.m_FishType);

            recoveryLife = fish_type_data.m_FishLifeRecovery;

            //레이드 리커버리 처리
            if (SharedObject2.GetInstance().g_IsRaidFish)
            {
                recoveryLife *= GameDataObject.GetInstance().m_FishNormalRecovery;

            }
            if (SharedObject2.GetInstance().g_IsSuperRaid && SharedObject2.GetInstance().g_RaidAlarmFlage)
            {
                recoveryLife *= GameDataObject.GetInstance().m_FriendRaidNormalRecovery;
            }

            GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength += recoveryLife;

            if (GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength >= SharedObject2.GetInstance().curFishMaxHP)
            {
                GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength = SharedObject2.GetInstance().curFishMaxHP;
            }

            Ingame UIController = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
            if (recoveryLife != 0f)
            {
                UIController.SetFishHealthAllWays(GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength, recoveryLife);
            }

            m_AllWaysRecoveryLifeTime = 0f;
        }
    }

    /// <summary>
    /// Hide-state healing, called only from the released paths while the fish hides. Touching the
    /// reel in rolling mode resets m_HoldRecoveryLifeTime every frame, so a tick needs a full
    /// second without holding.
    /// </summary>
    void FishHideRecorveryHelthNoHold()
    {
        m_HoldRecoveryLifeTime += Time.deltaTime;
        if (m_HoldRecoveryLifeTime >= 1.0f)
        {
            float recoveryLife = 0;

            recoveryLife = GameDataObject.GetInstance().m_Fish.GetFishHideRecoveryLife();


            //레이드 리커버리 처리
            if (SharedObject2.GetInstance().g_IsRaidFish)
            {
                recoveryLife *= GameDataObject.GetInstance().m_FishSubRecovery;
            }
            if (SharedObject2.GetInstance().g_IsSuperRaid)
            {
                Debug.Log("g_IsSuperRaid");
                Debug.Log("GameDataObject.GetInstance().m_FriendRaidSubRecovery = " + GameDataObject.GetInstance().m_FriendRaidSubRecovery);
                recoveryLife *= GameDataObject.GetInstance().m_FriendRaidSubRecovery;
            }
            GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength += recoveryLife;

            if (GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength >= SharedObject2.GetInstance().curFishMaxHP)
            {
                GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength = SharedObject2.GetInstance().curFishMaxHP;
            }

            Ingame UIController = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");

            if (recoveryLife != 0f)
            {
                UIController.SetFishHealthAllWays(GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength, recoveryLife);
            }

            m_HoldRecoveryLifeTime = 0f;
        }
    }



    /// <summary>
    /// Applies one damage hit. A hiding fish is healed by its hide recovery instead, a groggy fish
    /// is set to zero strength, and any other fish takes Atk × (1 − defence). At high tension the
    /// bonus factor (1 + inc/100 + base) applies. For example, Atk 100 and defence 0.2 give 80;
    /// with inc 10 and base 0.5 that becomes 80 × 1.6 = 128.
    /// </summary>
    float CalculationDamage(bool flag)
    {
        bool bCri = false;
        float damageValue = 0f;
        eFightingFishState eFState = GameDataObject.GetInstance().m_Fish.GetFightingFishState();
        float fTension = SharedObject2.GetInstance().m_PlayerCurTension;
        float m_fdamage = GameDataObject.GetInstance().m_MyCharacter.GetAttack();
        int m_nHp = GameDataObject.GetInstance().m_MyCharacter.GetHp();
        Ingame pUIController = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");

        // Every hit, including a heal on a hiding fish, feeds the rage gauge.
        m_RageSystem.CalculationRageGageByDamage("Fish_Attack_Rage_Inc", 0f);

        if (eFState == eFightingFishState.eFightingFishState_Hide)
        {
            float fHideValue = GameDataObject.GetInstance().m_Fish.GetFightingFishHideValue();
            damageValue = GameDataObject.GetInstance().m_Fish.GetFishHideRecoveryLife();


            if (SharedObject2.GetInstance().g_IsRaidFish)
            {
                damageValue *= GameDataObject.GetInstance().m_FishSubRecovery;
            }
            if (SharedObject2.GetInstance().g_IsSuperRaid)
            {
                damageValue *= GameDataObject.GetInstance().m_FriendRaidSubRecovery;
            }

            GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength += damageValue;
            if (GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength >= SharedObject2.GetInstance().curFishMaxHP)
            {
                GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength = SharedObject2.GetInstance().curFishMaxHP;
            }
        }
        else if (eFState == eFightingFishState.eFightingFishState_Grogy)
        {
            GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength = 0;
        }
        else
        {
            if (GameDataObject.GetInstance().m_HighTensionValue <= pUIController.GetCurTensionPer())
            {
                SharedObject2.GetInstance().g_IsHeightTensionDamage = true;
                damageValue = System.Convert.ToSingle(CCharacterStatusInfo.Total.Atk) * (1f - System.Convert.ToSingle(SharedObject2.GetInstance().m_FishInfo.m_FishDef)) * (1 + ((System.Convert.ToSingle(CCharacterStatusInfo.Total.m_HigtTensionAttackInc) / 100) + GameDataObject.GetInstance().m_HighTensionBaseDamage));

            }
            else
            {
                SharedObject2.GetInstance().g_IsHeightTensionDamage = false;
                damageValue = System.Convert.ToSingle(CCharacterStatusInfo.Total.Atk) * (1f - System.Convert.ToSingle(SharedObject2.GetInstance().m_FishInfo.m_FishDef));
            }

            float fControl = GameDataObject.GetInstance().m_MyCharacter.GetControl();
            // Crit chance is control/100 plus the revision plus Cri_Per, compared with a roll in
            // [0,100]. Control 50, revision 0 and Cri_Per 10 give 10.5, so a roll of 10.5 or less
            // crits. A crit also opens the timed window in which later hits crit automatically.
            float percentage = fControl / 100f + GameDataObject.GetInstance().m_fControlrevision;

            percentage += System.Convert.ToSingle(CCharacterStatusInfo.Total.Cri_Per);

            float randomValue = UnityEngine.Random.Range(0f, 100f);

            if (m_CriFlage)
            {
                damageValue *= 2f;
                bCri = true;
            }
            else if (randomValue > 0 && (randomValue <= percentage))
            {
                damageValue *= 2f;
                bCri = true;

                m_CriFlage = true;
            }
            else
            {
                bCri = false;
            }

            GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength -= damageValue;

            if (!SharedObject2.GetInstance().g_RaidAlarmFlage && SharedObject2.GetInstance().g_RaidGoBtn)
            {
            }
        }

        // A fish driven below zero is clamped to zero and switched to the groggy state, so later
        // hits go through the groggy branch.
        if (GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength < 0)
        {
            GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength = 0;
            GameDataObject.GetInstance().m_Fish.SetFightingFishState(eFightingFishState.eFightingFishState_Grogy);
            pUIController.SetFishPatternUI(eFightingFishState.eFightingFishState_Grogy);
        }

        m_fAccumRotate = 0;
        // The health UI is skipped when no damage or healing happened.
        if (damageValue != 0f)
        {
            pUIController.SetFishHealthUI(eFState, GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength, damageValue, bCri, false);
        }
        return damageValue;

    }


    /// <summary>
    /// Updates the character's tension animations, but only during a fight and while no up, side or
    /// down skill effect is shown. The current tension state picks the handler.
    /// </summary>
    void TensionStateUpdate(bool bRotate)
    {
        if (!SharedObject2.GetInstance().bFight)
        {
            return;
        }
        Ingame pUIController = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
        if(pUIController.GetUpSkillEffect()){
        	return;
        }
        if(pUIController.GetSideSkillEffect()){
        	return;
        }
        if(pUIController.GetDownSkillEffect()){
        	return;
        }
        switch (tension)
        {
            case Tension.smalltension:
                SmallTension(bRotate);
                break;
            case Tension.bigtension:
                BigTension(bRotate);
                break;
        }

    }

    /// <summary>
    /// Small-tension animation state. Reeling picks a side animation by whether the fish's x is
    /// beyond ±3. Otherwise the idle and side animations change to fit the fish's position.
    /// </summary>
    void SmallTension(bool bRotate)
    {

        float fPlayerTension = SharedObject2.GetInstance().m_PlayerCurTension;
        int nAniIndex = GameDataObject.GetInstance().m_MyCharacter.GetCurAninameIndex();
        Vector3 fPos = GameDataObject.GetInstance().m_Fish.GetFightingFishPos();

        if (bRotate)
        {
            if (fPos.x > 3f)
            {
                GameDataObject.GetInstance().m_MyCharacter.PlayAnimation(33);

			}
            else if (fPos.x < -3f)
            {
                GameDataObject.GetInstance().m_MyCharacter.PlayAnimation(34);

            }
        }
        else if (nAniIndex == 33 || nAniIndex == 34)
        {
            GameDataObject.GetInstance().m_MyCharacter.PlayAnimation(12);

        }
        else if (nAniIndex == 12)
        {
            if (fPos.x > 3f)
            {
                GameDataObject.GetInstance().m_MyCharacter.PlayAnimation(18);
            }
            else if (fPos.x < -3f)
            {
                GameDataObject.GetInstance().m_MyCharacter.PlayAnimation(17);

            }
        }
        else if (nAniIndex == 18)
        {
            if (fPos.x <= 3f)
            {
                GameDataObject.GetInstance().m_MyCharacter.PlayAnimation(12);

            }
        }
        else if (nAniIndex == 17)
        {
            if (fPos.x >= -3f)
            {
                GameDataObject.GetInstance().m_MyCharacter.PlayAnimation(12);
            }
        }


        // Switches to the big-tension state only when tension lies in (50%, 80%] of the player's
        // tension. With 100: 60 switches, and 90 does not.
        if (m_fAccumTension > fPlayerTension * 0.5f && m_fAccumTension <= fPlayerTension * 0.8f)
        {

            tension = Tension.bigtension;
            GameDataObject.GetInstance().m_MyCharacter.PlayAnimation(19);
			SharedObject2.GetInstance().BigTension =true;
        }


    }

    /// <summary>
    /// Big-tension counterpart. It uses the same ±3 x bands with its own animation indices.
    /// </summary>
    void BigTension(bool bRotate)
    {

        float fPlayerTension = SharedObject2.GetInstance().m_PlayerCurTension;
        int nAniIndex = GameDataObject.GetInstance().m_MyCharacter.GetCurAninameIndex();
		
        Vector3 fPos = GameDataObject.GetInstance().m_Fish.GetFightingFishPos();
        if (bRotate)
        {
            if (fPos.x > 3f)
            {
                GameDataObject.GetInstance().m_MyCharacter.PlayAnimation(33);

			}
            else if (fPos.x < -3f)
            {
                GameDataObject.GetInstance().m_MyCharacter.PlayAnimation(34);
            }
        }
        else if (nAniIndex == 33 || nAniIndex == 34)
        {
			GameDataObject.GetInstance().m_MyCharacter.PlayAnimation(19);

        }
        else if (nAniIndex == 19)
        {
			if (fPos.x > 3f)
            {
				GameDataObject.GetInstance().m_MyCharacter.PlayAnimation(25);
			}
            else if (fPos.x < -3f)
            {
                GameDataObject.GetInstance().m_MyCharacter.PlayAnimation(24);
            }
        }
        else if (nAniIndex == 25)
        {
            if (fPos.x <= 3f)
            {
                GameDataObject.GetInstance().m_MyCharacter.PlayAnimation(19);

            }
        }
        else if (nAniIndex == 24)
        {
            if (fPos.x >= -3f)
            {
                GameDataObject.GetInstance().m_MyCharacter.PlayAnimation(19);
            }
        }

        // Returns to the small state at or below half the player's tension.
        if (m_fAccumTension <= fPlayerTension * 0.5f)
        {
            tension = Tension.smalltension;
            GameDataObject.GetInstance().m_MyCharacter.PlayAnimation(12);
			SharedObject2.GetInstance().BigTension= false;
        }
    }

    /// <summary>
    /// Animation updates run unless SkillObj reports an animation check with a directional skill
    /// active.
    /// </summary>
    void CalculationAnimation(bool bRotate)
    {
        if(!GameObject.Find("SkillObj").GetComponent<SkillObj>().AniCheck){
		    TensionStateUpdate(bRotate);
		}
		else if(!GameObject.Find("SkillObj").GetComponent<SkillObj>().bUpSkill && !GameObject.Find("SkillObj").GetComponent<SkillObj>().bSideSkill && !GameObject.Find("SkillObj").GetComponent<SkillObj>().bDownSkill)
		{
		    TensionStateUpdate(bRotate);
		}
    }

    /// <summary>
    /// Clears the press state so the next press must hit Reel_BG again, and restarts the
    /// swept-angle baseline at zero.
    /// </summary>
    void InitDamageValue()
    {
        m_bEnableRoll = false;
        m_ClickFlage = false;
        m_MovePos = new Vector3(0f, 0f, 0f);
        m_ClickPos = new Vector3(0f, 0f, 0f);
        m_BeforCrossDegree = 0f;

        m_DamageDegree = 0f;
        m_BeforDegree = 0f;
        m_RoolFlage = false;
    }

    /// <summary>
    /// Rollover for short turns. Each release adds its leftover damage degrees, and at 120 one hit
    /// is dealt. For example, 80 banked plus 50 leftover makes 130, which deals a hit and restarts
    /// from 0. Nothing is banked while the reel is locked.
    /// </summary>
    void SetShortDamageValue()
    {
        if (!bSurfaceLock)
        {
            m_ShortDamageDegree += m_DamageDegree;

            if (m_ShortDamageDegree >= 120.0f)
            {
                CalculationDamage(true);
                m_ShortDamageDegree = 0.0f;
            }


        }
    }

    /// <summary>
    /// Moves the fish and checks the fight's end by distance. The measured distance is offset by 3
    /// and clamped at zero. Holding or a locked reel uses the hold movement. Otherwise zero
    /// distance sets success, distance at or past the break line fails, and anything in between
    /// moves the fish by reeling or by its own swimming.
    /// </summary>
    void CalculationDistance(bool bRotate, float frot, bool bLock)
    {
        if (SharedObject2.GetInstance().m_IsTutorial && SharedObject2.GetInstance().m_StopIngame)
        {
            Debug.Log("Why???????????????????????????????????????????????????????????????????");
            return;
        }
        Ingame UIController = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
        eFightingFishState eFState = GameDataObject.GetInstance().m_Fish.GetFightingFishState();
        // A hiding fish's reeled degrees are dropped, so reeling during a hide never pulls it in
        // later.
        if (eFState == eFightingFishState.eFightingFishState_Hide)
        {
            m_DistensDegree = 0f;
            return;
        }
        float total_life = GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength;
        float stat_str = GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fStrength;
        GameObject characterObj = GameDataObject.GetInstance().m_MyCharacter.GetCharacterObject();
        Vector3 vtCharacter = characterObj.transform.position;
        Vector3 vtFish = GameDataObject.GetInstance().m_Fish.GetFightingFishPos();
        float dist = Vector3.Distance(vtCharacter, vtFish) * GameDataObject.GetInstance().m_fDistanceValue - 3f;

        if (dist <= 0)
        {
            dist = 0f;
        }
        // Tutorial fights cap the shown distance at 100.
        if (SharedObject2.GetInstance().m_IsTutorial || SharedObject2.GetInstance().g_CurTutorialIndex == "7" || SharedObject2.GetInstance().g_CurTutorialIndex == "8")
        {
            if (dist >= 100f)
            {
                dist = 100f;
            }
        }
        string temp = string.Format("{0:0.00}", dist);
        m_RageSystem.CalculationRageGageByOneSecond("Fish_Distance_Rage_Inc", dist);

        // Holding or locked: the rage gauge ticks every 0.1 s, and the fish position is moved
        // along the character-to-fish direction by the type's hold movement per second.
        if (SharedObject2.GetInstance().m_Holding || bSurfaceLock)
        {
            m_HoldRageTime += Time.deltaTime;
            if (m_HoldRageTime >= 0.1f)
            {
                m_RageSystem.CalculationRageGageByHold("Fish_Holding_Rage_Inc", 0f);
                m_HoldRageTime = 0f;
            }
            float m_fMoveMent = 0f;
            bool m_bMove = false;
            Vector3 vtDir;
            float fmultiply = 0f;
            vtDir = vtFish - vtCharacter;
            vtDir.y = 0f;
            vtDir.Normalize();
            FishTypeData fish_type_data = GameDataObject.GetInstance().m_Fish.GetFishTypeData(SharedObject2.GetInstance().m_FishInfo.m_FishType);
            m_fMoveMent = fish_type_data.m_FishMoveMentInHold;
            fmultiply = Time.deltaTime * m_fMoveMent;
            if (GameDataObject.GetInstance().m_Fish.GetFightingFishState() != eFightingFishState.eFightingFishState_Hide)
            {
                GameDataObject.GetInstance().m_Fish.SubFighingFishPos(vtDir * fmultiply);

            }

            GameObject fish = GameObject.Find("FightingFish");
            eFightingFishState state = fish.GetComponent<cFightingFish>().GetFishState();
            // While holding, the distance label only updates in the crazy and rage states.
            if (state == eFightingFishState.eFightingFishState_Crazy || state == eFightingFishState.eFightingFishState_Rage)
            {
                UIController.SetFishDistance(temp);
            }
            UIController.UpdateFishUI(GameDataObject.GetInstance().m_Fish.GetFightingFishPos());
        }
        else
        {

            UIController.SetFishDistance(temp);
            if (SharedObject2.GetInstance().m_IsTutorial)
            {
                // The tutorial range popup has hysteresis: it shows once at 90 or more and re-arms
                // only after the distance drops to 85 or less.
                if (dist >= 90)
                {
                    if (m_OverDistancePopup)
                    {
                        GameObject.Find("Tutorial").transform.FindChild("Camera").FindChild("Anchor").transform.FindChild("popup_alarm").gameObject.SetActive(true);
                        GameObject.Find("Tutorial").transform.FindChild("Camera").FindChild("Anchor").transform.FindChild("popup_alarm").transform.FindChild("range").gameObject.SetActive(true);
                        m_OverDistancePopup = false;
                        SharedObject2.GetInstance().m_CurFishDistance = dist;
                    }
                }
                else if (dist <= 85)
                {
                    m_OverDistancePopup = true;
                }
            }
            if (dist <= 0)
            {
                m_bFightingSuccess = true;
            }


            else if (dist >= GameDataObject.GetInstance().m_fBreakLine && !SharedObject2.GetInstance().m_IsTutorial && SharedObject2.GetInstance().g_CurTutorialIndex != "7" && SharedObject2.GetInstance().g_CurTutorialIndex != "8")
            {
                if (bGameResultOK && !SharedObject2.GetInstance().m_IsTutorial)
				{
                    SharedObject2.GetInstance().LandingFail = LANDINGFAIL.LANDINGFAIL_DISTANCE_OVER;
                    if (!SharedObject2.GetInstance().g_GBaitGuideStart && !SharedObject2.GetInstance().g_SuperRaidGuide)
                    {
						UIController.FightingFail();

                    }
                    else if (SharedObject2.GetInstance().g_SuperRaidGuideFighting)
                    {
						UIController.FightingFail();

                    }
                }
            }
            else
            {
                // In the guide branch, the super raid guide still fails at the break line.
                if(SharedObject2.GetInstance().g_SuperRaidGuideFighting && dist >= GameDataObject.GetInstance().m_fBreakLine)
                {
                    UIController.FightingFail();
                    return;
                }
                float m_fMoveMent = 0f;
                bool m_bMove = false;
                Vector3 vtDir;
                float fmultiply = 0f;
                GameObject fish = GameObject.Find("FightingFish");
				if (eFState == eFightingFishState.eFightingFishState_Hide) return;
                
                // Decides whether an unreeled fish swims away. Fish power is weight × length ×
                // rarity/2, and character power is attack × HP × level. Weight 10, length 50 and
                // rarity 4 give 1000; attack 10, HP 100 and level 2 give 2000, so the fish does
                // not move.
                float fight_fish_power = GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fWeight * GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fLength * (GameDataObject.GetInstance().m_Fish.m_FishInfo.m_iRarity / 2f);
                float chara_power = GameDataObject.GetInstance().m_MyCharacter.GetAttack() * GameDataObject.GetInstance().m_MyCharacter.GetHp() * GameDataObject.GetInstance().m_MyCharacter.GetLevel();
                if (fish.GetComponent<cFightingFish>().GetSkillEffect())
                {
                    vtDir = vtCharacter - vtFish;
                    vtDir.Normalize();
                    m_bMove = false;
                }
                else if (fight_fish_power > chara_power)
                {
                    vtDir = vtFish - vtCharacter;
                    vtDir.Normalize();
                    m_bMove = true;
                }
                else
                {
                    vtDir = vtCharacter - vtFish;
                    vtDir.Normalize();
                    m_bMove = false;
                }
                if (bRotate)
                {
                    // The reel advanced this frame.
                    if (!bLock)
                    {
						if (eFState == eFightingFishState.eFightingFishState_Hide)
                        {

                        }
                        else if (fish.GetComponent<cFightingFish>().GetSkillEffect())
                        {
                            cFishInfo FishInfo = XmlDatabase.GetInstance().GetFishInfo(System.Convert.ToInt32(SharedObject2.GetInstance().curFishID));
							vtDir = vtCharacter - vtFish;
                            vtDir.Normalize();
                            // A skill effect pulls the fish along the fish-to-character direction
                            // at m_fSecrevision minus half the fish pattern per second.
                            fmultiply = Time.deltaTime * (GameDataObject.GetInstance().m_fSecrevision - FishInfo.m_iPattern * 0.5f);
                            if (GameDataObject.GetInstance().m_Fish.GetFightingFishState() != eFightingFishState.eFightingFishState_Hide)
                            {
                                GameDataObject.GetInstance().m_Fish.SubFighingFishPos(vtDir * fmultiply);
                            }

                        }
                        else if (GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength > 0)
                        {
                            // Reeling distance is speed/360 × (1 − reel resistance) × banked
                            // degrees, and the bank is then emptied. Speed 36, resistance 0.25 and
                            // 90° give 0.1 × 0.75 × 90 = 6.75, further multiplied by
                            // m_PumpingDistanceValue during the fish's skill activity.
                            float t = SharedObject2.GetInstance().m_CurReelingSpeed;
							t = t/360*(1-System.Convert.ToSingle(SharedObject2.GetInstance().m_FishInfo.m_FishReelRes)) * m_DistensDegree;
                            m_DistensDegree = 0f;
                            frot = t;
                            fmultiply = frot;
                            if (GameDataObject.GetInstance().m_Fish.GetFightingFishState() != eFightingFishState.eFightingFishState_Hide)
                            {
                            	if(fish.GetComponent<cFightingFish>().GetSkillActivity()){
                                	GameDataObject.GetInstance().m_Fish.SubFighingFishPos(vtDir * fmultiply * m_PumpingDistanceValue);
                            	}
								else
								{
                            		GameDataObject.GetInstance().m_Fish.SubFighingFishPos(vtDir * fmultiply);
								}
                            }
                            m_RageSystem.CalculationRageGageByWallWays("Fish_Distancedec_Rage_Inc", 0f);
                        }
                        else if (GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength <= 0)
                        {
                            vtDir = vtCharacter - vtFish;
                            vtDir.Normalize();
                            fmultiply = Time.deltaTime * GameDataObject.GetInstance().m_fSecrevision;
                            GameDataObject.GetInstance().m_Fish.SubFighingFishPos(vtDir * fmultiply);
                        }
                    }
                    else
                    {
                        if (GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength > 0 && m_bMove)
                        {
                            FishTypeData fish_type_data = GameDataObject.GetInstance().m_Fish.GetFishTypeData(SharedObject2.GetInstance().m_FishInfo.m_FishType);
                            m_fMoveMent = fish_type_data.m_FishMoveMent;
                            fmultiply = Time.deltaTime * m_fMoveMent;
                        }
                    }
                }
                else
                {
                    // Released line: a fish with strength moves along the character-to-fish
                    // direction at its movement speed, except in tutorials at distance 100 or
                    // more. The rage gauge then drops by an amount based on distance.
                    GameObject fish_1 = GameObject.Find("FightingFish");
                    if (!fish_1.GetComponent<cFightingFish>().GetSkillEffect())
                    {
                        if (GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fRemainStrength > 0)
                        {
                            vtDir = vtFish - vtCharacter;
                            vtDir.Normalize();
                            FishTypeData fish_type_data = GameDataObject.GetInstance().m_Fish.GetFishTypeData(SharedObject2.GetInstance().m_FishInfo.m_FishType);
                            m_fMoveMent = fish_type_data.m_FishMoveMent;
                            fmultiply = Time.deltaTime * m_fMoveMent;
                            if (GameDataObject.GetInstance().m_Fish.GetFightingFishState() != eFightingFishState.eFightingFishState_Hide)
                            {
                                if (SharedObject2.GetInstance().m_IsTutorial || SharedObject2.GetInstance().g_CurTutorialIndex == "7" || SharedObject2.GetInstance().g_CurTutorialIndex == "8")
                                {
                                    if (dist >= 100)
                                    {
                                    }
                                    else
                                    {
                                        GameDataObject.GetInstance().m_Fish.SubFighingFishPos(vtDir * fmultiply);
                                    }
                                }
                                else
                                {

                                    GameDataObject.GetInstance().m_Fish.SubFighingFishPos(vtDir * fmultiply);
                                }

                            }
                            m_RageSystem.RageGageMinus("Fish_Realease_Rage_Dec", dist);

                        }
                    }

                }

                Vector3 CastingDir = GameDataObject.GetInstance().m_Fish.GetFightingFishPos();
                UIController.UpdateFishUI(CastingDir);
            }

        }
    }


    /// <summary>
    /// Adds or subtracts by flag, then clamps at zero.
    /// </summary>
    public void SetCurTension(float tensionValue, bool flage)
    {
        if (flage)
        {
            m_fAccumTension += tensionValue;
        }
        else
        {
            m_fAccumTension -= tensionValue;
        }

        if (m_fAccumTension <= 0f)
        {
            m_fAccumTension = 0f;
        }
    }

    public float GetCurTension()
    {
        return m_fAccumTension;
    }

    /// <summary>
    /// Shows the cached success effect. It is called from outside this class.
    /// </summary>
    public void PerfectHoldingSucessEffect()
    {
        m_HoldingSucessFlage = true;
        m_HoldingSucess.SetActive(true);
    }
    public void PerfectHoldingPenalty()
    {
        m_HoldingFailFlage = true;
        m_HoldingFail.SetActive(true);
    }


    /// <summary>
    /// Over-hold penalty added once per call. movecom = (fish speed − reel speed)/reel speed,
    /// clamped to the table's range, and the added tension is growth rate × movecom × revision × (1
    /// − penalty/100). Fish speed 6 and reel speed 4 give 0.5; with a rate of 15, revision 0.1 and
    /// penalty 20, that adds 0.6.
    /// </summary>
    void OverHoldingTensionGrow()
    {
		FishTypeData fish_type_data = GameDataObject.GetInstance().m_Fish.GetFishTypeData(SharedObject2.GetInstance().m_FishInfo.m_FishType);
		
		float FishSpeed = fish_type_data.m_FishMoveMent;
		
		GlobalTable temp = GameObject.Find("SceneManager").GetComponent<GlobalTable>();
		
		float movecom = (FishSpeed - SharedObject2.GetInstance().m_CurReelingSpeed) / SharedObject2.GetInstance().m_CurReelingSpeed;
		
		float Pmaxvalue = System.Convert.ToSingle(temp.GetFishStateValueByType("Perfect_Hold_Maxmovecom"));
		float Pminvalue = System.Convert.ToSingle(temp.GetFishStateValueByType("Perfect_Hold_Minmovecom"));
		
		if(movecom > Pmaxvalue)
		{
			movecom = Pmaxvalue;
		}
		if(movecom < Pminvalue)
		{
			movecom = Pminvalue;
		}
		
		
		m_fAccumTension += SharedObject2.GetInstance().m_FinalTensionGrowValue * movecom * (System.Convert.ToSingle(temp.GetFishStateValueByType("Hold_Tension_Revision"))) * (1-System.Convert.ToSingle(CCharacterStatusInfo.Total.m_PHTensionPenalty)/100);

 
        Ingame UIController = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");


        UIController.SetTensionUI(m_fAccumTension);

        m_PerfectHoldingOverEffect.SetActive(true);
        m_PerfectHoldOverEffect = true;
    }

    /// <summary>
    /// Spawns one start effect per hold. m_HoldingStartFlage is re-armed on release.
    /// </summary>
    void CreatePerfectHoldingStartEffect()
    {
        if (SharedObject2.GetInstance().m_Holding)
        {
            if (m_HoldingStartFlage)
            {
                PerfectHoldingEffect TempEffect = new PerfectHoldingEffect();
                TempEffect.m_EffectObj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("2D/Prefebs/Perfect_Holding_Start_1"));
                TempEffect.m_EffectObj.transform.localScale = new Vector3(1f, 1f, 1f);
                TempEffect.m_Time = Time.time;
                TempEffect.m_EffectObj.transform.parent = m_EffectParent.transform;
                TempEffect.m_EffectObj.SetActive(true);
                m_HoldingEffectList.Add(TempEffect);
                m_HoldingStartFlage = false;
            }
        }
    }
    /// <summary>
    /// Spawned effects go into m_HoldingEffectList, whose entries DeletePerfectHoldingEffect
    /// destroys after one second.
    /// </summary>
    public void CreatePerfectHoldingSucessEffect()
    {
        PerfectHoldingEffect TempEffect = new PerfectHoldingEffect();
        TempEffect.m_EffectObj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("2D/Prefebs/Perfect_Holding_Sucess"));
        TempEffect.m_EffectObj.transform.localScale = new Vector3(1f, 1f, 1f);
        TempEffect.m_Time = Time.time;
        TempEffect.m_EffectObj.transform.parent = m_EffectParent.transform;
        TempEffect.m_EffectObj.SetActive(true);
        m_HoldingEffectList.Add(TempEffect);
        m_PerfectHoldingAniObj.GetComponent<Animation>().Play("Perfectholding_Success");
        m_HoldingStartFlage = false;
    }
    public void CreatePerfectHoldingFailEffect()
    {
        PerfectHoldingEffect TempEffect = new PerfectHoldingEffect();
        TempEffect.m_EffectObj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("2D/Prefebs/Perfect_Holding_Fail"));
        TempEffect.m_EffectObj.transform.localScale = new Vector3(1f, 1f, 1f);
        TempEffect.m_Time = Time.time;
        TempEffect.m_EffectObj.transform.parent = m_EffectParent.transform;
        TempEffect.m_EffectObj.SetActive(true);
        m_HoldingEffectList.Add(TempEffect);
        m_HoldingStartFlage = false;
        m_PerfectHoldOverEffect = false;
    }
    public void CreatePerfectHoldingOverFailEffect()
    {
    }
    /// <summary>
    /// True from OverHoldingTensionGrow until the next CreatePerfectHoldingFailEffect.
    /// </summary>
    public bool GetOverFlage()
    {
        return m_PerfectHoldOverEffect;

    }
    public void ResetPerpectOverHoldingEffect()
    {
        m_PerfectHoldingOverEffect.SetActive(false);
    }
    /// <summary>
    /// Destroys effects older than one second and removes them from the list. It runs every frame
    /// from Update.
    /// </summary>
    void DeletePerfectHoldingEffect()
    {
        for (int i = 0; i < m_HoldingEffectList.Count; ++i)
        {
            if (Time.time >= m_HoldingEffectList[i].m_Time + 1.0f)
            {
                UnityEngine.Object.Destroy(m_HoldingEffectList[i].m_EffectObj);
                m_HoldingEffectList.Remove(m_HoldingEffectList[i]);
            }
        }
    }
    /// <summary>
    /// Distance warning icon toggled by FishDist.
    /// </summary>
    private GameObject m_WarningDist;

    public GameObject InnerReel;

    // Raycast
    private Ray m_Ray;
    private RaycastHit m_Hit;

    /// <summary>
    /// False until a press lands on Reel_BG. FishingRelease and InitDamageValue clear it.
    /// </summary>
    private bool m_bEnableRoll = false;
    /// <summary>
    /// Quadrant labels compared as strings to pick the forward-motion branch in InputRotate.
    /// </summary>
    private string m_sClickXPos = "left";
    private string m_sClickYPos = "up";

    /// <summary>
    /// Set on the first touch of the reel in a press, and holds m_ClickPos until release.
    /// </summary>
    private bool m_ClickFlage = false;
    private bool m_RoolFlage = false;
    /// <summary>
    /// Degrees banked for tension. CalculationTension empties it, and Initialize sets it to 0.
    /// </summary>
    private float m_TensionDegree = 1f;
    private float m_ShortDamageDegree = 1f;

    private bool m_DamageFlagUp = false;
    private bool m_DamageFlagDown = false;

    /// <summary>
    /// Timed critical window opened by a random crit in CalculationDamage and closed in Update.
    /// </summary>
    private bool m_CriFlage = false;
    private float m_CriTime = 0f;

    /// <summary>
    /// Flipped-y touch positions from the previous and current frame.
    /// </summary>
    private Vector3 m_vOldPos = new Vector3();
    private Vector3 m_vNewPos = new Vector3();
    private Vector3 m_vNew2Pos = new Vector3();
    private Vector3 m_ClickPos = new Vector3();
    private Vector3 m_ClickUpPos = new Vector3();
    private Vector3 m_MovePos = new Vector3();

    /// <summary>
    /// Reel centre in flipped screen coordinates. The rolling code zeroes its z before use.
    /// </summary>
    private Vector3 m_vReel2Pos = new Vector3();
    private Vector3 m_vReel3Pos = new Vector3();

	private GameObject m_UICamera;

    /// <summary>
    /// Reel sprite angle. Manual play keeps it in [0,360), while auto play runs it negative down to
    /// -360.
    /// </summary>
    private float m_fDegree = 0f;
    private float m_fDegree2 = 0f;
    private float m_fOldDegree = 0f;
    private float m_fprevDegree = 360f;
    private Vector3 m_vOldReelDir = new Vector3();
    private float m_TensionStart = 0f;

    /// <summary>
    /// Accumulated line tension shared by every tension, decay and failure path.
    /// </summary>
    private float m_fAccumTension = 0f;
    private float m_fAccumRotate = 0f;
    /// <summary>
    /// True once decay has been armed in a released phase. ResetSubTension clears it.
    /// </summary>
    private bool m_bStartSubTension = false;
    private int m_iSubTimeCount = 1;
    private float m_fSubTime = 0;
    private float m_fSubAccumRotate = 0f;
    private float m_fSubAccumTime = 0f;

    private bool m_bHitReel = false;

    /// <summary>
    /// Set when the distance reaches zero. InputRotate and AutoTensionUpState then call
    /// FightingSuccess.
    /// </summary>
    private bool m_bFightingSuccess = false;

    /// <summary>
    /// Current animation tension state, switched by SmallTension and BigTension.
    /// </summary>
    Tension tension = Tension.smalltension;
    private bool bReelHit = false;

    private bool bReelMove = false;

    /// <summary>
    /// Which half-plane the finger was in last frame. Crossing halves exempts that frame from lock
    /// tests.
    /// </summary>
    private bool bSmallDegree = true;

    private bool bRevertRotate = false;

    private bool m_DotFlag = false;

    /// <summary>
    /// True while the reel is turned backwards. It blocks accumulation, rotation and short damage.
    /// </summary>
    private bool bSurfaceLock = false;
    private float fLockDegree = 0f;
    private bool bEnable = true;

    private bool bRoll = true;

    private float m_CurDegree = 0f;
    private float m_CurDotDegree = 0f;
    /// <summary>
    /// Last swept angle between the click direction and the finger direction.
    /// </summary>
    private float m_CurCrossDegree = 0f;

    /// <summary>
    /// Baseline for the next swept-angle difference. InitDamageValue zeroes it.
    /// </summary>
    private float m_BeforDegree = 0f;
    private float m_BeforDotDegree = 0f;
    private float m_BeforCrossDegree = 0f;

    /// <summary>
    /// Degrees banked for distance, emptied by CalculationDistance.
    /// </summary>
    private float m_DistensDegree = 0f;
    /// <summary>
    /// Degrees banked toward the next damage hit.
    /// </summary>
    private float m_DamageDegree = 0f;
    //reel sound degree
    private float m_SoundDegree = 0f;
    
    private float m_DotDamageDegree = 0f;

    private float m_CrossDamageDegree = 0f;

    /// <summary>
    /// Re-arms the tutorial range popup once the distance falls back to 85.
    /// </summary>
    private bool m_OverDistancePopup = true;

    private bool m_Skill1 = true;

    private bool m_Skill2 = true;

    private bool m_Skill3 = true;

    /// <summary>
    /// Last distance measured by FishDist.
    /// </summary>
    private float prevFishDist;

    /// <summary>
    /// Seconds spent at zero tension. Update resets it when tension returns.
    /// </summary>
    private float m_LowTensionTime = 0.0f;
    private bool m_LowTensionFlage = false;
    private bool m_HoldFlage = true;
    /// <summary>
    /// One-shot flag for the hold start effect, re-armed on release.
    /// </summary>
    private bool m_HoldingStartFlage = true;
    private GameObject m_HoldingStart1;
    private GameObject m_HoldingStart2;
    private GameObject m_HoldingStart3;
    private GameObject m_HoldingStart4;
    private GameObject m_HoldingSucess;
    private GameObject m_HoldingFail;
    private float m_HoldingEffectTime = 0f;
    private bool m_HoldingSucessFlage = false;
    private bool m_HoldingFailFlage = false;
    private GameObject m_EffectParent;
    private int m_HoldEffectStartIndex = 0;
    private _surface eSurface;
    private _surface ePrevSurface;
    /// <summary>
    /// One-shot flag for the over-hold penalty, re-armed on release.
    /// </summary>
    public bool m_PerfectOverFlage = true;
    private bool m_TensionAniFlage = true;
    private bool m_PerfectHoldingAniFlage = true;
    private Ingame m_Ingame;
    /// <summary>
    /// Release time toward fading the holding overlay.
    /// </summary>
    private float m_PerfectGameAlpaTime = 0;
    private bool m_LowTensionSoundFlage = true;
    private bool m_HoldGageInitFlage = true;

    GameObject m_PerfectHoldingOverEffect;
    /// <summary>
    /// Whether the over-hold effect state is active. See GetOverFlage.
    /// </summary>
    private bool m_PerfectHoldOverEffect;

    private bool autoRotateSound = false;

    private GameObject m_TensionAniObj;
    private GameObject m_PerfectHoldingAniObj;

    /// <summary>
    /// Gates every call to FightingFail and FightingSuccess in this class.
    /// </summary>
    private bool bGameResultOK = true;
    /// <summary>
    /// Spawned holding effects with their spawn times.
    /// </summary>
    private List<PerfectHoldingEffect> m_HoldingEffectList = new List<PerfectHoldingEffect>();

    #region ONHOLD_RAGE_SYSTEM

    RageSystem m_RageSystem;
    /// <summary>
    /// Time toward the next 0.1 s hold rage tick.
    /// </summary>
    private float m_HoldRageTime = 0.0f;

    #endregion

    #region ONHOLD_RECOVERY_TENSION_SYSTEM


    /// <summary>
    /// Hold reference direction. It is only replaced when the finger moves beyond the hold angle.
    /// </summary>
    private Vector3 m_BeforMousePosHold = new Vector3(0f, 0f, 0f);
    private float m_HoldAngle = 0f;

    PerpectHoldingSystem m_PerfectHold;
    // 1픽 마다 Hp 회복
    private float m_HoldRecoveryLifeTime = 0.0f;
    #endregion
    /// <summary>
    /// Time toward the next once-per-second passive fish recovery.
    /// </summary>
    private float m_AllWaysRecoveryLifeTime = 0f;

    private float m_Skill1Time = 0f;
    private float m_Skill2Time = 0f;
    private float m_Skill3Time = 0f;


    private TensionDownValue m_TensionDownValue;
    private float m_TensionMaxPer;

    private float m_PumpingDistanceValue;
    /// <summary>
    /// Set while the fish's skill activity zeroes tension growth. It triggers one vibrator stop
    /// when that activity ends.
    /// </summary>
    private bool m_PumpingSkill = false;
    #region Tensions

    /// <summary>
    /// Fraction of the fish's max tension above which auto mode stops reeling.
    /// </summary>
    public float AutoUpTentionLimit = 0.9f;
    /// <summary>
    /// Fraction of the fish's max tension below which auto mode starts reeling.
    /// </summary>
    public float AutoDownTentionLimit = 0.1f;
    /// <summary>
    /// True while auto mode is in its reeling state.
    /// </summary>
    public bool AutoTensionUp;


    #endregion
}
