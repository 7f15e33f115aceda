/*
 * Drives the fight-screen UI for the hooked fish: the health gauge with floating damage numbers,
 * the fish mood icon with its tutorial pop-ups, and small helpers for layers, loading the landing
 * fish, the distance label and reel loop sounds. SetFishHealthUI reads one-shot flags from the
 * SharedObject2 singleton (comboDamage_X2 to X20, g_IsHeightTensionDamage, g_IsCacthDamage) and
 * clears some of them, so those flags must be set before the call that should show them. Each
 * spawned damage effect is parented under m_DamageEffectParent, stamped with Time.time and added
 * to m_DamageEffectList. SetFishPatternUI has two paths: the tutorial one gates each pop-up with a
 * per-instance one-shot flag, and the normal one compares against the shared m_BeforFishState so
 * that vibration and icon swaps fire only when the state changes.
 */
using System;
using UnityEngine;

public partial class Ingame : MonoBehaviour
{
	public void SetFishHealthUI(eFightingFishState fishstate, float fHealth, float fDamage, bool bCritical, bool isSkill)
	{
		// The gauge shows remaining health as a fraction of the fish's strength. For example, with
		// strength 200 and fHealth 50 the slider is set to 0.25. This happens before the
		// zero-damage check, so every call refreshes the gauge.
		UISlider uislider = (UISlider)this.m_UIIngame.m_FishHealthGauge.GetComponent("UISlider");
		float strength = GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fStrength;
		float num = fHealth / strength;
		uislider.sliderValue = num;
		// With zero damage the method stops after the gauge update. No effect is spawned and no
		// shared flag is consumed, so any combo flag that is already set waits for the next call
		// with nonzero damage.
		if (fDamage == 0f)
		{
			return;
		}
		// Combo flags are tested in order from X2 to X20. Only the first one that is set gets
		// handled and cleared in a call, and any others stay set for later calls. Each combo
		// branch also clears the high-tension and catch flags and shows its effect through
		// SetPerfectHoldingDamageEffect instead of the branches below.
		if (SharedObject2.GetInstance().comboDamage_X2)
		{
			bCritical = false;
			SharedObject2.GetInstance().g_IsHeightTensionDamage = false;
			SharedObject2.GetInstance().g_IsCacthDamage = false;
			this.SetPerfectHoldingDamageEffect(fDamage);
			// The flag is cleared after the effect is shown, so the same combo is not shown again
			// on the next hit.
			SharedObject2.GetInstance().comboDamage_X2 = false;
		}
		else if (SharedObject2.GetInstance().comboDamage_X3)
		{
			bCritical = false;
			SharedObject2.GetInstance().g_IsHeightTensionDamage = false;
			SharedObject2.GetInstance().g_IsCacthDamage = false;
			this.SetPerfectHoldingDamageEffect(fDamage);
			SharedObject2.GetInstance().comboDamage_X3 = false;
		}
		else if (SharedObject2.GetInstance().comboDamage_X4)
		{
			bCritical = false;
			SharedObject2.GetInstance().g_IsHeightTensionDamage = false;
			SharedObject2.GetInstance().g_IsCacthDamage = false;
			this.SetPerfectHoldingDamageEffect(fDamage);
			SharedObject2.GetInstance().comboDamage_X4 = false;
		}
		else if (SharedObject2.GetInstance().comboDamage_X5)
		{
			bCritical = false;
			SharedObject2.GetInstance().g_IsHeightTensionDamage = false;
			SharedObject2.GetInstance().g_IsCacthDamage = false;
			this.SetPerfectHoldingDamageEffect(fDamage);
			SharedObject2.GetInstance().comboDamage_X5 = false;
		}
		else if (SharedObject2.GetInstance().comboDamage_X6)
		{
			bCritical = false;
			SharedObject2.GetInstance().g_IsHeightTensionDamage = false;
			SharedObject2.GetInstance().g_IsCacthDamage = false;
			this.SetPerfectHoldingDamageEffect(fDamage);
			SharedObject2.GetInstance().comboDamage_X6 = false;
		}
		else if (SharedObject2.GetInstance().comboDamage_X7)
		{
			bCritical = false;
			SharedObject2.GetInstance().g_IsHeightTensionDamage = false;
			SharedObject2.GetInstance().g_IsCacthDamage = false;
			this.SetPerfectHoldingDamageEffect(fDamage);
			SharedObject2.GetInstance().comboDamage_X7 = false;
		}
		else if (SharedObject2.GetInstance().comboDamage_X8)
		{
			bCritical = false;
			SharedObject2.GetInstance().g_IsHeightTensionDamage = false;
			SharedObject2.GetInstance().g_IsCacthDamage = false;
			this.SetPerfectHoldingDamageEffect(fDamage);
			SharedObject2.GetInstance().comboDamage_X8 = false;
		}
		else if (SharedObject2.GetInstance().comboDamage_X9)
		{
			bCritical = false;
			SharedObject2.GetInstance().g_IsHeightTensionDamage = false;
			SharedObject2.GetInstance().g_IsCacthDamage = false;
			this.SetPerfectHoldingDamageEffect(fDamage);
			SharedObject2.GetInstance().comboDamage_X9 = false;
		}
		else if (SharedObject2.GetInstance().comboDamage_X10)
		{
			bCritical = false;
			SharedObject2.GetInstance().g_IsHeightTensionDamage = false;
			SharedObject2.GetInstance().g_IsCacthDamage = false;
			this.SetPerfectHoldingDamageEffect(fDamage);
			SharedObject2.GetInstance().comboDamage_X10 = false;
		}
		else if (SharedObject2.GetInstance().comboDamage_X11)
		{
			bCritical = false;
			SharedObject2.GetInstance().g_IsHeightTensionDamage = false;
			SharedObject2.GetInstance().g_IsCacthDamage = false;
			this.SetPerfectHoldingDamageEffect(fDamage);
			SharedObject2.GetInstance().comboDamage_X11 = false;
		}
		else if (SharedObject2.GetInstance().comboDamage_X12)
		{
			bCritical = false;
			SharedObject2.GetInstance().g_IsHeightTensionDamage = false;
			SharedObject2.GetInstance().g_IsCacthDamage = false;
			this.SetPerfectHoldingDamageEffect(fDamage);
			SharedObject2.GetInstance().comboDamage_X12 = false;
		}
		else if (SharedObject2.GetInstance().comboDamage_X13)
		{
			bCritical = false;
			SharedObject2.GetInstance().g_IsHeightTensionDamage = false;
			SharedObject2.GetInstance().g_IsCacthDamage = false;
			this.SetPerfectHoldingDamageEffect(fDamage);
			SharedObject2.GetInstance().comboDamage_X13 = false;
		}
		else if (SharedObject2.GetInstance().comboDamage_X14)
		{
			bCritical = false;
			SharedObject2.GetInstance().g_IsHeightTensionDamage = false;
			SharedObject2.GetInstance().g_IsCacthDamage = false;
			this.SetPerfectHoldingDamageEffect(fDamage);
			SharedObject2.GetInstance().comboDamage_X14 = false;
		}
		else if (SharedObject2.GetInstance().comboDamage_X15)
		{
			bCritical = false;
			SharedObject2.GetInstance().g_IsHeightTensionDamage = false;
			SharedObject2.GetInstance().g_IsCacthDamage = false;
			this.SetPerfectHoldingDamageEffect(fDamage);
			SharedObject2.GetInstance().comboDamage_X15 = false;
		}
		else if (SharedObject2.GetInstance().comboDamage_X16)
		{
			bCritical = false;
			SharedObject2.GetInstance().g_IsHeightTensionDamage = false;
			SharedObject2.GetInstance().g_IsCacthDamage = false;
			this.SetPerfectHoldingDamageEffect(fDamage);
			SharedObject2.GetInstance().comboDamage_X16 = false;
		}
		else if (SharedObject2.GetInstance().comboDamage_X17)
		{
			bCritical = false;
			SharedObject2.GetInstance().g_IsHeightTensionDamage = false;
			SharedObject2.GetInstance().g_IsCacthDamage = false;
			this.SetPerfectHoldingDamageEffect(fDamage);
			SharedObject2.GetInstance().comboDamage_X17 = false;
		}
		else if (SharedObject2.GetInstance().comboDamage_X18)
		{
			bCritical = false;
			SharedObject2.GetInstance().g_IsHeightTensionDamage = false;
			SharedObject2.GetInstance().g_IsCacthDamage = false;
			this.SetPerfectHoldingDamageEffect(fDamage);
			SharedObject2.GetInstance().comboDamage_X18 = false;
		}
		else if (SharedObject2.GetInstance().comboDamage_X19)
		{
			bCritical = false;
			SharedObject2.GetInstance().g_IsHeightTensionDamage = false;
			SharedObject2.GetInstance().g_IsCacthDamage = false;
			this.SetPerfectHoldingDamageEffect(fDamage);
			SharedObject2.GetInstance().comboDamage_X19 = false;
		}
		else if (SharedObject2.GetInstance().comboDamage_X20)
		{
			bCritical = false;
			SharedObject2.GetInstance().g_IsHeightTensionDamage = false;
			SharedObject2.GetInstance().g_IsCacthDamage = false;
			this.SetPerfectHoldingDamageEffect(fDamage);
			// The last combo flag. Once none of X2 to X20 is set, the fish state and the other
			// damage kinds are checked in the order below.
			SharedObject2.GetInstance().comboDamage_X20 = false;
		}
		else if (fishstate == eFightingFishState.eFightingFishState_Hide)
		{
			SharedObject2.GetInstance().m_StateVib = true;
			SharedObject2.GetInstance().m_StateVibIndex = "17";
			GlobalFunc.SetVibrator("17");
			// DamageEffect is a struct local declared without an initializer, so both of its
			// fields are assigned before it is passed to Add.
			DamageEffect damageEffect;
			// isSkill picks both the prefab and the sign. A skill uses DamageNormal with a "-"
			// prefix, and anything else uses DamageHeal with a "+" prefix.
			if (isSkill)
			{
				damageEffect.m_EffectObj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("2D/Prefebs/DamageNormal"));
			}
			else
			{
				damageEffect.m_EffectObj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("2D/Prefebs/DamageHeal"));
			}
			damageEffect.m_EffectLifeTime = Time.time;
			// Unlike the panel branches below, this branch does not set localPosition or
			// localScale after parenting.
			damageEffect.m_EffectObj.transform.parent = this.m_DamageEffectParent.transform;
			if (isSkill)
			{
				// Convert.ToInt32 on a float rounds to the nearest integer and sends ties to the
				// even one, so 12.5 shows as "-12" and 13.5 shows as "-14".
				damageEffect.m_EffectObj.GetComponent<UILabel>().text = "-" + Convert.ToInt32(fDamage);
				this.m_DamageEffectList.Add(damageEffect);
			}
			else
			{
				damageEffect.m_EffectObj.GetComponent<UILabel>().text = "+" + Convert.ToInt32(fDamage);
				this.m_DamageEffectList.Add(damageEffect);
			}
		}
		else if (bCritical)
		{
			SceneManager.GetInstance().PlayEffectSound(0x23);
			DamageEffect damageEffect = default(DamageEffect);
			damageEffect.m_EffectObj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("2D/Prefebs/DamageCriPeanl"));
			// Parented first: assigning transform.parent keeps world values, so the position and
			// scale set after it are the ones under the effect parent.
			damageEffect.m_EffectObj.transform.parent = this.m_DamageEffectParent.transform;
			damageEffect.m_EffectObj.transform.localPosition = new Vector3(0f, 0f, 0f);
			damageEffect.m_EffectObj.transform.localScale = new Vector3(1f, 1f, 1f);
			damageEffect.m_EffectLifeTime = Time.time;
			// The prefab must have a child named Label_critical that holds the UILabel, because
			// the number is written there and not on the root.
			damageEffect.m_EffectObj.transform.FindChild("Label_critical").gameObject.GetComponent<UILabel>().text = "-" + Convert.ToInt32(fDamage);
			// The effect is activated only after its label and position are set.
			damageEffect.m_EffectObj.SetActive(true);
			this.m_DamageEffectList.Add(damageEffect);
		}
		else if (SharedObject2.GetInstance().g_IsHeightTensionDamage)
		{
			SceneManager.GetInstance().PlayEffectSound(0x60);
			DamageEffect damageEffect = default(DamageEffect);
			damageEffect.m_EffectObj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("2D/Prefebs/DamageHighPanel"));
			damageEffect.m_EffectObj.transform.parent = this.m_DamageEffectParent.transform;
			damageEffect.m_EffectObj.transform.localPosition = new Vector3(0f, 0f, 0f);
			damageEffect.m_EffectObj.transform.localScale = new Vector3(1f, 1f, 1f);
			damageEffect.m_EffectLifeTime = Time.time;
			damageEffect.m_EffectObj.transform.FindChild("Label_critical").gameObject.GetComponent<UILabel>().text = "-" + Convert.ToInt32(fDamage);
			damageEffect.m_EffectObj.SetActive(true);
			this.m_DamageEffectList.Add(damageEffect);
		}
		else if (SharedObject2.GetInstance().g_IsCacthDamage)
		{
			DamageEffect damageEffect = default(DamageEffect);
			damageEffect.m_EffectObj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("2D/Prefebs/DamageCatchPanel"));
			damageEffect.m_EffectObj.transform.parent = this.m_DamageEffectParent.transform;
			damageEffect.m_EffectObj.transform.localPosition = new Vector3(0f, 0f, 0f);
			damageEffect.m_EffectObj.transform.localScale = new Vector3(1f, 1f, 1f);
			damageEffect.m_EffectLifeTime = Time.time;
			damageEffect.m_EffectObj.transform.FindChild("Label_critical").gameObject.GetComponent<UILabel>().text = "-" + Convert.ToInt32(fDamage);
			damageEffect.m_EffectObj.SetActive(true);
			this.m_DamageEffectList.Add(damageEffect);
			SharedObject2.GetInstance().g_IsCacthDamage = false;
		}
		else
		{
			SceneManager.GetInstance().PlayEffectSound(0x22);
			DamageEffect damageEffect;
			damageEffect.m_EffectObj = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("2D/Prefebs/DamageNormal"));
			damageEffect.m_EffectLifeTime = Time.time;
			damageEffect.m_EffectObj.transform.parent = this.m_DamageEffectParent.transform;
			damageEffect.m_EffectObj.GetComponent<UILabel>().text = "-" + Convert.ToInt32(fDamage);
			this.m_DamageEffectList.Add(damageEffect);
		}
	}

	public void SetFishPatternUI(eFightingFishState eState)
	{
		// The tutorial path is chosen by m_IsTutorial. It shows guided pop-ups and does not use
		// m_BeforFishState.
		if (SharedObject2.GetInstance().m_IsTutorial)
		{
			// The text-box camera is looked up once here and reused by the branches that show
			// tips.
			GameObject tutorialCamera = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").gameObject;
			// This pop-up is gated by m_FishTypeTutorialFlage, which is cleared at the end of the
			// block, so it shows at most once while the flag stays false. It pauses play through
			// m_StopIngame and turns m_TutorialReel off.
			if (SharedObject2.GetInstance().g_TutorialNum == "2" && this.m_FishTypeTutorialFlage)
			{
				tutorialCamera.SetActive(true);
				// The alarm pop-ups are hidden only when an object named "Ingame" exists in the
				// scene. The children are switched off before their parent popup_alarm.
				if (GameObject.Find("Ingame"))
				{
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
					GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
				}
				GlobalFunc.ShowTutorial("34", tutorialCamera.transform.FindChild("Anchor").transform.FindChild("TutorialTip").transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject);
				GameObject.Find("Tutorial").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_fish").transform.FindChild("Panel_rage1").gameObject.SetActive(true);
				SharedObject2.GetInstance().m_StopIngame = true;
				SharedObject2.GetInstance().m_TutorialReel = false;
				this.m_FishTypeTutorialFlage = false;
			}
			// Only Normal, Rage, Hide and Grogy have cases here. Any other state, Crazy included,
			// leaves the icons unchanged on the tutorial path.
			switch (eState)
			{
			case eFightingFishState.eFightingFishState_Normal:
				this.FishFeel_nomal.SetActive(true);
				this.FishFeel_angry.SetActive(false);
				this.FishFeel_dead.SetActive(false);
				this.FishFeel_heal.SetActive(false);
				this.FishFeel_rage.SetActive(false);
				// Returning to Normal also hides the fish_state3 pop-up in the tutorial.
				GameObject.Find("Tutorial").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_fish").transform.FindChild("fish_state3").gameObject.SetActive(false);
				break;
			case eFightingFishState.eFightingFishState_Rage:
				// m_FishStateRage is a one-shot gate: the vibration, the rage icon and the tip run
				// only while it is true, and the block clears it at the end. Rage calls made while
				// the flag is false change nothing.
				if (this.m_FishStateRage)
				{
					SharedObject2.GetInstance().m_StateVibIndex = "6";
					SharedObject2.GetInstance().m_StateVib = true;
					SharedObject2.GetInstance().m_FishStateChange = true;
					// The shared vibration timer is reset to 0 together with the new index and
					// m_StateVib, so the vibration state starts over for this change.
					SharedObject2.GetInstance().m_StateVibTime = 0f;
					GlobalFunc.SetVibrator("6");
					this.FishFeel_nomal.SetActive(false);
					this.FishFeel_angry.SetActive(false);
					this.FishFeel_dead.SetActive(false);
					this.FishFeel_heal.SetActive(false);
					this.FishFeel_rage.SetActive(true);
					// tutorialTip is looked up but not used; the tip is shown on the text-box
					// camera found at method start.
					GameObject tutorialTip = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("TutorialTip").gameObject;
					// Tip "10" and the fish_state1 pop-up appear only during tutorial number "2".
					// The rage icon and vibration above run in any tutorial.
					if (SharedObject2.GetInstance().g_TutorialNum == "2")
					{
						tutorialCamera.SetActive(true);
						if (GameObject.Find("Ingame"))
						{
							GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/range").gameObject.SetActive(false);
							GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_high").gameObject.SetActive(false);
							GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm/tension_low").gameObject.SetActive(false);
							GameObject.Find("Tutorial").transform.FindChild("Camera/Anchor/popup_alarm").gameObject.SetActive(false);
						}
						GlobalFunc.ShowTutorial("10", tutorialCamera.transform.FindChild("Anchor").transform.FindChild("TutorialTip").transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject);
						GameObject.Find("Tutorial").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_fish").transform.FindChild("fish_state1").gameObject.SetActive(true);
						SharedObject2.GetInstance().m_StopIngame = true;
						SharedObject2.GetInstance().m_TutorialReel = false;
					}
					this.m_FishStateRage = false;
				}
				break;
			case eFightingFishState.eFightingFishState_Hide:
				// Hide follows the same one-shot pattern as Rage, using m_FishStateHide. Unlike
				// Rage, it does not vibrate or hide the alarm pop-ups before showing tip "11" and
				// fish_state2.
				if (this.m_FishStateHide)
				{
					this.FishFeel_nomal.SetActive(false);
					this.FishFeel_angry.SetActive(false);
					this.FishFeel_dead.SetActive(false);
					this.FishFeel_heal.SetActive(true);
					this.FishFeel_rage.SetActive(false);
					GameObject tutorialTip = GameObject.Find("Tutorial_TextBox").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("TutorialTip").gameObject;
					if (SharedObject2.GetInstance().g_TutorialNum == "2")
					{
						tutorialCamera.SetActive(true);
						GlobalFunc.ShowTutorial("11", tutorialCamera.transform.FindChild("Anchor").transform.FindChild("TutorialTip").transform.FindChild("Panel_Tip").transform.FindChild("Label_tip").gameObject);
						GameObject.Find("Tutorial").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("popup_fish").transform.FindChild("fish_state2").gameObject.SetActive(true);
						SharedObject2.GetInstance().m_StopIngame = true;
						SharedObject2.GetInstance().m_TutorialReel = false;
					}
					this.m_FishStateHide = false;
				}
				break;
			// Grogy has no gate, so every call switches the icon to the dead one.
			case eFightingFishState.eFightingFishState_Grogy:
				this.FishFeel_nomal.SetActive(false);
				this.FishFeel_angry.SetActive(false);
				this.FishFeel_dead.SetActive(true);
				this.FishFeel_heal.SetActive(false);
				this.FishFeel_rage.SetActive(false);
				break;
			}
		}
		else
		{
			UISprite uisprite = (UISprite)this.m_UIFish.m_FishFeel.GetComponent("UISprite");
			// On this path m_BeforFishState holds the last state shown. Normal, Hide and Grogy
			// always set their icon and record it. Rage and Crazy vibrate and swap the icon only
			// when the state differs from the recorded one.
			if (eState == eFightingFishState.eFightingFishState_Normal)
			{
				this.FishFeel_nomal.SetActive(true);
				this.FishFeel_angry.SetActive(false);
				this.FishFeel_dead.SetActive(false);
				this.FishFeel_heal.SetActive(false);
				this.FishFeel_rage.SetActive(false);
				SharedObject2.GetInstance().m_BeforFishState = eState;
			}
			else if (eState == eFightingFishState.eFightingFishState_Rage)
			{
				if (eState != SharedObject2.GetInstance().m_BeforFishState)
				{
					SharedObject2.GetInstance().m_StateVibIndex = "6";
					SharedObject2.GetInstance().m_StateVib = true;
					SharedObject2.GetInstance().m_FishStateChange = true;
					SharedObject2.GetInstance().m_StateVibTime = 0f;
					GlobalFunc.SetVibrator("6");
					this.FishFeel_nomal.SetActive(false);
					this.FishFeel_angry.SetActive(false);
					this.FishFeel_dead.SetActive(false);
					this.FishFeel_heal.SetActive(false);
					this.FishFeel_rage.SetActive(true);
					SharedObject2.GetInstance().m_BeforFishState = eState;
				}
				// The tension check below runs on every Rage call, even when the state did not
				// change, so the fish-type help can still appear on a later call once its
				// conditions hold.
				float tensionGrow = 0f;
				float tensionPerDegree = 0f;
				float curFishMaxTension = SharedObject2.GetInstance().m_CurFishMaxTension;
				FishTypeData normalFishTypeData = cFishBase.GetNormalFishTypeData();
				// The formula reduces to base times strength divided by Atk. For example, with
				// base 2, strength 150 and Atk 100, tensionGrow is 2 * (1 + 50/100) = 3.
				tensionGrow = SharedObject2.GetInstance().m_BasicTensionGrow * (1f + (normalFishTypeData.m_FishStrength - Convert.ToSingle(CCharacterStatusInfo.Total.Atk)) / Convert.ToSingle(CCharacterStatusInfo.Total.Atk));
				// The unclamped value is stored before the limits below are applied.
				SharedObject2.GetInstance().m_FinalTensionGrowValue = tensionGrow;
				// The value is clamped to the range from base times m_TensionMinValue to base
				// times m_TensionMaxValue. The upper bound is applied first, so if the lower bound
				// is ever the larger one, it wins. Continuing the example, a max factor of 1.4
				// caps 3 down to 2.8.
				if (SharedObject2.GetInstance().m_BasicTensionGrow * GameDataObject.GetInstance().m_TensionMaxValue <= tensionGrow)
				{
					tensionGrow = SharedObject2.GetInstance().m_BasicTensionGrow * GameDataObject.GetInstance().m_TensionMaxValue;
				}
				if (SharedObject2.GetInstance().m_BasicTensionGrow * GameDataObject.GetInstance().m_TensionMinValue >= tensionGrow)
				{
					tensionGrow = SharedObject2.GetInstance().m_BasicTensionGrow * GameDataObject.GetInstance().m_TensionMinValue;
				}
				// Tension is spread over 360 degrees and reduced by the percentage resistance.
				// With tensionGrow 2.8 and m_TensionResist 20, the result is 2.8 / 360 * 0.8,
				// about 0.00622 per degree.
				tensionPerDegree = tensionGrow / 360f * (1f - Convert.ToSingle(CCharacterStatusInfo.Total.m_TensionResist) / 100f);
				int maxAngle = 0;
				cFishInfo fishInfo = XmlDatabase.GetInstance().GetFishInfo(Convert.ToInt32(SharedObject2.GetInstance().curFishID));
				string fishType = fishInfo.m_FishType;
				// Fish types "2" and "3" use m_MaxAngle1 and type "4" uses m_MaxAngle2. Any other
				// type keeps 0, which makes the product below 0, so the help then appears only if
				// the current max tension is 0 or less.
				if (fishType == "2" || fishType == "3")
				{
					maxAngle = GameDataObject.GetInstance().m_MaxAngle1;
				}
				else if (fishType == "4")
				{
					maxAngle = GameDataObject.GetInstance().m_MaxAngle2;
				}
				// Help appears when the tension at the maximum angle would reach the fish's max
				// tension. For example, 180 degrees at 0.00622 gives about 1.12, which is compared
				// with m_CurFishMaxTension. ShowHelpOnce limits the help to one appearance until
				// it is reset, and ShowFishHelpTxt blocks it while it is showing.
				if ((float)maxAngle * tensionPerDegree >= curFishMaxTension && !SharedObject2.GetInstance().ShowHelpOnce && !SharedObject2.GetInstance().ShowFishHelpTxt)
				{
					GameObject.Find("PanelEffect").transform.Find("Panel_Fish_Type_Text").gameObject.SetActive(true);
					UILabel fishTypeLabel = GameObject.Find("PanelEffect").transform.Find("Panel_Fish_Type_Text").transform.Find("Label_Fish_Type_Text").gameObject.GetComponent<UILabel>();
					if (fishType == "2")
					{
						int count = FishTypeHelp.Type1FishInfolist.Count;
						// The int overload of Random.Range excludes the upper bound, so the index
						// falls in 0 to count - 1.
						int index = UnityEngine.Random.Range(0, count);
						fishTypeLabel.text = FishTypeHelp.Type1FishInfolist[index].txt;
					}
					else if (fishType == "3")
					{
						int count2 = FishTypeHelp.Type2FishInfolist.Count;
						int index2 = UnityEngine.Random.Range(0, count2);
						fishTypeLabel.text = FishTypeHelp.Type2FishInfolist[index2].txt;
					}
					else if (fishType == "4")
					{
						int count3 = FishTypeHelp.Type3FishInfolist.Count;
						int index3 = UnityEngine.Random.Range(0, count3);
						fishTypeLabel.text = FishTypeHelp.Type3FishInfolist[index3].txt;
					}
					// The show time and both flags are set after the text has been chosen.
					SharedObject2.GetInstance().ShowFishHelpTime = Time.time;
					SharedObject2.GetInstance().ShowFishHelpTxt = true;
					SharedObject2.GetInstance().ShowHelpOnce = true;
					// For type "1" the panel is switched back off and ShowFishHelpTxt is cleared.
					// ShowHelpOnce stays true, so this method does not try to show the help again.
					if (fishType == "1")
					{
						GameObject.Find("PanelEffect").transform.Find("Panel_Fish_Type_Text").gameObject.SetActive(false);
						SharedObject2.GetInstance().ShowFishHelpTxt = false;
					}
				}
			}
			else if (eState == eFightingFishState.eFightingFishState_Crazy)
			{
				// Crazy mirrors Rage but uses vibration "7" and the angry icon. Its tension block
				// repeats the Rage calculation line for line, so a change to one copy has to be
				// made in the other as well.
				if (eState != SharedObject2.GetInstance().m_BeforFishState)
				{
					SharedObject2.GetInstance().m_StateVibIndex = "7";
					SharedObject2.GetInstance().m_StateVib = true;
					SharedObject2.GetInstance().m_FishStateChange = true;
					SharedObject2.GetInstance().m_StateVibTime = 0f;
					GlobalFunc.SetVibrator("7");
					this.FishFeel_nomal.SetActive(false);
					this.FishFeel_angry.SetActive(true);
					this.FishFeel_dead.SetActive(false);
					this.FishFeel_heal.SetActive(false);
					this.FishFeel_rage.SetActive(false);
					SharedObject2.GetInstance().m_BeforFishState = eState;
				}
				float tensionGrow = 0f;
				float tensionPerDegree = 0f;
				float curFishMaxTension = SharedObject2.GetInstance().m_CurFishMaxTension;
				FishTypeData normalFishTypeData = cFishBase.GetNormalFishTypeData();
				tensionGrow = SharedObject2.GetInstance().m_BasicTensionGrow * (1f + (normalFishTypeData.m_FishStrength - Convert.ToSingle(CCharacterStatusInfo.Total.Atk)) / Convert.ToSingle(CCharacterStatusInfo.Total.Atk));
				SharedObject2.GetInstance().m_FinalTensionGrowValue = tensionGrow;
				if (SharedObject2.GetInstance().m_BasicTensionGrow * GameDataObject.GetInstance().m_TensionMaxValue <= tensionGrow)
				{
					tensionGrow = SharedObject2.GetInstance().m_BasicTensionGrow * GameDataObject.GetInstance().m_TensionMaxValue;
				}
				if (SharedObject2.GetInstance().m_BasicTensionGrow * GameDataObject.GetInstance().m_TensionMinValue >= tensionGrow)
				{
					tensionGrow = SharedObject2.GetInstance().m_BasicTensionGrow * GameDataObject.GetInstance().m_TensionMinValue;
				}
				tensionPerDegree = tensionGrow / 360f * (1f - Convert.ToSingle(CCharacterStatusInfo.Total.m_TensionResist) / 100f);
				int maxAngle = 0;
				cFishInfo fishInfo = XmlDatabase.GetInstance().GetFishInfo(Convert.ToInt32(SharedObject2.GetInstance().curFishID));
				string fishType = fishInfo.m_FishType;
				if (fishType == "2" || fishType == "3")
				{
					maxAngle = GameDataObject.GetInstance().m_MaxAngle1;
				}
				else if (fishType == "4")
				{
					maxAngle = GameDataObject.GetInstance().m_MaxAngle2;
				}
				if ((float)maxAngle * tensionPerDegree >= curFishMaxTension && !SharedObject2.GetInstance().ShowHelpOnce && !SharedObject2.GetInstance().ShowFishHelpTxt)
				{
					GameObject.Find("PanelEffect").transform.Find("Panel_Fish_Type_Text").gameObject.SetActive(true);
					UILabel fishTypeLabel = GameObject.Find("PanelEffect").transform.Find("Panel_Fish_Type_Text").transform.Find("Label_Fish_Type_Text").gameObject.GetComponent<UILabel>();
					if (fishType == "2")
					{
						int count4 = FishTypeHelp.Type1FishInfolist.Count;
						int index4 = UnityEngine.Random.Range(0, count4);
						fishTypeLabel.text = FishTypeHelp.Type1FishInfolist[index4].txt;
					}
					else if (fishType == "3")
					{
						int count5 = FishTypeHelp.Type2FishInfolist.Count;
						int index5 = UnityEngine.Random.Range(0, count5);
						fishTypeLabel.text = FishTypeHelp.Type2FishInfolist[index5].txt;
					}
					else if (fishType == "4")
					{
						int count6 = FishTypeHelp.Type3FishInfolist.Count;
						int index6 = UnityEngine.Random.Range(0, count6);
						fishTypeLabel.text = FishTypeHelp.Type3FishInfolist[index6].txt;
					}
					SharedObject2.GetInstance().ShowFishHelpTime = Time.time;
					SharedObject2.GetInstance().ShowFishHelpTxt = true;
					SharedObject2.GetInstance().ShowHelpOnce = true;
					if (fishType == "1")
					{
						GameObject.Find("PanelEffect").transform.Find("Panel_Fish_Type_Text").gameObject.SetActive(false);
						SharedObject2.GetInstance().ShowFishHelpTxt = false;
					}
				}
			}
			else if (eState == eFightingFishState.eFightingFishState_Hide)
			{
				this.FishFeel_nomal.SetActive(false);
				this.FishFeel_angry.SetActive(false);
				this.FishFeel_dead.SetActive(false);
				this.FishFeel_heal.SetActive(true);
				this.FishFeel_rage.SetActive(false);
				SharedObject2.GetInstance().m_BeforFishState = eState;
			}
			else if (eState == eFightingFishState.eFightingFishState_Grogy)
			{
				this.FishFeel_nomal.SetActive(false);
				this.FishFeel_angry.SetActive(false);
				this.FishFeel_dead.SetActive(true);
				this.FishFeel_heal.SetActive(false);
				this.FishFeel_rage.SetActive(false);
				SharedObject2.GetInstance().m_BeforFishState = eState;
			}
		}
	}

	/// <summary>
	/// Works depth first: the object's own layer is set before the method recurses into each direct
	/// child, so the recursion is as deep as the hierarchy. The null tests use UnityEngine.Object
	/// equality, which also treats destroyed objects as null.
	/// </summary>
	public void SetLayerRecursively(GameObject obj, int newLayer)
	{
		if (null == obj)
		{
			return;
		}
		obj.layer = newLayer;
		foreach (Transform transform in obj.transform)
		{
			if (!(null == transform))
			{
				this.SetLayerRecursively(transform.gameObject, newLayer);
			}
		}
	}

	public void CreateLandingFishInAssetBundle()
	{
		// Looks up the current fish by curFishID and hands its file name to the AssetBundleLoad on
		// the SceneManager object under the "fish" key. The loading itself runs as a coroutine
		// there.
		cFishInfo fishInfo = XmlDatabase.GetInstance().GetFishInfo(Convert.ToInt32(SharedObject2.GetInstance().curFishID));
		GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("fish", fishInfo.m_sFileName, -1, 0);
	}

	public void SetFishDistanceLabel(string sDist)
	{
		// The caller supplies the number already formatted, and only the unit is appended here.
		// For example, "12.5" is shown as "12.5m".
		sDist += "m";
		UILabel uilabel = (UILabel)this.m_UIFish.m_FishDistance.GetComponent("UILabel");
		uilabel.text = sDist;
	}

	public void StopReelSound()
	{
		// Stops the eleven loop sound ids from 29 to 39 on the SoundScript of LoopSoundManager.
		// The object is found again for each call, so it has to exist in the scene the whole time.
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(29U);
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(30U);
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(31U);
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(32U);
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(33U);
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(34U);
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(35U);
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(36U);
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(37U);
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(38U);
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().StopSound(39U);
	}
}
