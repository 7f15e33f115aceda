/*
 * Builds the in-game stage from the map, stage and weather held in GameDataObject. GetInstance
 * lazily creates a shared instance, and Initialize adopts the caller only when none exists yet.
 * Initialize reads the stage entry from XmlDatabase, queues background and ground loads, loads
 * water, sets light and camera colors, enables effects, resets the state and registers itself as
 * m_MyStage.
 */
using System;
using UnityEngine;

public class cStage : cStageBase
{
	/// <summary>
	/// Current in-game state; Initialize sets it to Ready only after a successful map lookup.
	/// </summary>
	public eIngameState     m_eGameState;
	public eIngameState     m_ePrevGameState;

	static cStage _instance = null;

	/// <summary>
	/// Lazily creates one shared instance with new, which is allowed because cStageBase is a plain
	/// class; an instance made here has not run Initialize.
	/// </summary>
	public static cStage	GetInstance()
	{
		if(null == _instance)
		{
			_instance = new cStage();
		}

		return _instance;
	}

	public void Initialize()
	{
		// If GetInstance already made an instance, the object calling Initialize stays separate
		// from it, yet still becomes GameDataObject's m_MyStage at the end.
		if(_instance == null)
		{
			_instance = this;
		}

		// Stage numbers are 1-based: every m_TimeStageInfo lookup below uses iStage-1, so stage 1
		// reads element 0, while stage 0 or one past the array length throws.
		int	iMap = GameDataObject.GetInstance().m_iMapID;
		int iStage = GameDataObject.GetInstance().m_iSelectedStage;

		// The ocean loop starts before the map check, so it plays even if the map is missing.
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound((int)eSoundValues.eSoundValues_Ingame_Ocean, true);

		int iWeather = GameDataObject.GetInstance().m_iStageWeather;

		cMapInfo	mapinfo = XmlDatabase.GetInstance().GetMapInfo(iMap); // 맵의 정보를 가져옴	

		// On a missing map the method returns early: no scenery, light or effects are set, the
		// state is not reset and m_MyStage is not assigned.
		if(mapinfo == null)
		{
			Debug.Log("Not find Map : " + iMap);
			return;
		}
		// 스테이지 뒤 배경 생성 -------------------------------------------------------------------- Start
		string stageback = mapinfo.m_TimeStageInfo[iStage-1].m_sBackImageName;
		string path = "3D/Models/Stage/"+ mapinfo.m_TimeStageInfo[iStage-1].m_sBackImageName;	//스테이지 ( 1 - Back )

		// AssetBundle 적용 및 수정 - Stageback
		if(SharedObject2.GetInstance().m_IsAssetBundle == true)
		{	
			// With asset bundles on, the background name is stored in SharedObject2 and its load
			// is queued on AssetBundleLoad under "Stageback"; otherwise no background load is
			// requested here.
			SharedObject2.GetInstance().stageback = mapinfo.m_TimeStageInfo[iStage-1].m_sBackImageName;
			GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Stageback", mapinfo.m_TimeStageInfo[iStage-1].m_sBackImageName, 
			                                                                                    -1, 0);
		}
		// 스테이지 뒤 배경 생성 -------------------------------------------------------------------- end

		// 스테이지 땅 생성 ---------- AssetBundle사용
		path = "3D/Models/Stage/"+ mapinfo.m_TimeStageInfo[iStage-1].m_sGroundName;	//스테이지 ( 0 - Ground )	스테이지 땅 생성

		// The ground follows the same asset-bundle path under "Stageground".
		if(SharedObject2.GetInstance().m_IsAssetBundle == true)
		{
			SharedObject2.GetInstance().stageground = mapinfo.m_TimeStageInfo[iStage-1].m_sGroundName;
			GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("Stageground", mapinfo.m_TimeStageInfo[iStage-1].m_sGroundName, 
			                                                                                    -1, 0);
		}

		// 스테이지 파도 생성 --------------------------------------------------------------------
		string scWaterPath = "Water (Pro Only)/" + mapinfo.m_TimeStageInfo[iStage-1].m_stWater;
		// Water loads from a prefab whatever the asset-bundle flag; the instance is renamed to the
		// bare water name, which is also kept in strWaterName.
		GameObject scWater = cFileClass.GetInstance().LoadPrefabData(scWaterPath);
		scWater.name = mapinfo.m_TimeStageInfo[iStage-1].m_stWater;
		SharedObject2.GetInstance().strWaterName = scWater.name;

		// 조명 효과 -------------------------------------------------------------------- Start
		// 스테이지 조도 설정
		stStageLightInfo	Sun = mapinfo.m_TimeStageInfo[iStage-1].m_stSun;
		stStageLightInfo	Rain = mapinfo.m_TimeStageInfo[iStage-1].m_stRain;
		stStageLightInfo	Snow = mapinfo.m_TimeStageInfo[iStage-1].m_stSnow;
		
		// iWeather 0, 1 and 2 pick the Sun, Rain and Snow settings for the point light and the
		// four cameras; any other value leaves both unchanged, and only Rain starts an extra
		// looping sound.
		Light light = GameObject.Find("Point light").GetComponent<Light>();

		// Stored light colors use 0 to 255 components and are divided by 255 into Unity's 0 to 1
		// range; e.g. r 128 gives about 0.502.
		Color c = light.color;
		
		// 스테이지 날씨별 설정
		if(iWeather == 0)
		{
			c.r = (float)Sun.m_LightColor.r/255;
			c.g = (float)Sun.m_LightColor.g/255;
			c.b = (float)Sun.m_LightColor.b/255;
			
			GameObject.Find("Main Camera").GetComponent<Camera>().backgroundColor = Sun.CameraColor;
			GameObject.Find("FightingCamera").GetComponent<Camera>().backgroundColor = Sun.CameraColor;
			GameObject.Find("Camera_move").GetComponent<Camera>().backgroundColor = Sun.CameraColor;
			GameObject.Find("Castingpoint").transform.FindChild("CastingCamera").GetComponent<Camera>().backgroundColor = Sun.CameraColor;
		} 
		else if(iWeather == 1)
		{
			c.r = (float)Rain.m_LightColor.r/255;
			c.g = (float)Rain.m_LightColor.g/255;
			c.b = (float)Rain.m_LightColor.b/255;
			
			GameObject.Find("Main Camera").GetComponent<Camera>().backgroundColor = Rain.CameraColor;
			GameObject.Find("FightingCamera").GetComponent<Camera>().backgroundColor = Rain.CameraColor;
			GameObject.Find("Camera_move").GetComponent<Camera>().backgroundColor = Rain.CameraColor;
			GameObject.Find("Castingpoint").transform.FindChild("CastingCamera").GetComponent<Camera>().backgroundColor = Rain.CameraColor;
			GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound((int)eSoundValues.eSoundValues_Rain, true);
		}
		else if(iWeather == 2)
		{
			c.r = (float)Snow.m_LightColor.r/255;
			c.g = (float)Snow.m_LightColor.g/255;
			c.b = (float)Snow.m_LightColor.b/255;
			
			GameObject.Find("Main Camera").GetComponent<Camera>().backgroundColor = Snow.CameraColor;
			GameObject.Find("FightingCamera").GetComponent<Camera>().backgroundColor = Snow.CameraColor;
			GameObject.Find("Camera_move").GetComponent<Camera>().backgroundColor = Snow.CameraColor;
			GameObject.Find("Castingpoint").transform.FindChild("CastingCamera").GetComponent<Camera>().backgroundColor = Snow.CameraColor;
		}
		
		// Range and intensity always come from Sun, whatever the weather.
		light.color = c;
		light.range = Sun.m_iRange;
		light.intensity = Sun.m_iIntensity;


		// The world effect array needs at least three entries; each slot activates fog, gull, ship
		// or lighthouse by exact name, skips an empty name, ignores unknown names, and a name
		// repeated in two slots just activates it again.
		string bgeffectstring_T = mapinfo.m_TimeStageInfo[iStage-1].m_stWorldEffect[0].m_sEffectName;
		string bgeffectstring_M = mapinfo.m_TimeStageInfo[iStage-1].m_stWorldEffect[1].m_sEffectName;
		string bgeffectstring_B = mapinfo.m_TimeStageInfo[iStage-1].m_stWorldEffect[2].m_sEffectName;

		if(bgeffectstring_T.CompareTo("") != 0)
		{	//출력할 대상이 있다.
			if(bgeffectstring_T.CompareTo("bgeffect_fog") == 0)
			{
				GameObject.Find("Effect").GetComponent<Effect>().bgeffect_fog.SetActive(true);
			}
			else if(bgeffectstring_T.CompareTo("bgeffect_gull") == 0)
			{
				GameObject.Find("Effect").GetComponent<Effect>().bgeffect_gull.SetActive(true);
			}
			else if(bgeffectstring_T.CompareTo("bgeffect_ship") == 0)
			{
				GameObject.Find("Effect").GetComponent<Effect>().bgeffect_ship.SetActive(true);
			}
			else if(bgeffectstring_T.CompareTo("bgeffect_lighthouse") == 0)
			{
				GameObject.Find("Effect").GetComponent<Effect>().bgeffect_lighthouse.SetActive(true);
			}
		}

		if(bgeffectstring_M.CompareTo("") != 0)
		{	//출력할 대상이 있다.
			if(bgeffectstring_M.CompareTo("bgeffect_fog") == 0)
			{
				GameObject.Find("Effect").GetComponent<Effect>().bgeffect_fog.SetActive(true);
			}
			else if(bgeffectstring_M.CompareTo("bgeffect_gull") == 0)
			{
				GameObject.Find("Effect").GetComponent<Effect>().bgeffect_gull.SetActive(true);
			}
			else if(bgeffectstring_M.CompareTo("bgeffect_ship") == 0)
			{
				GameObject.Find("Effect").GetComponent<Effect>().bgeffect_ship.SetActive(true);
			}
			else if(bgeffectstring_M.CompareTo("bgeffect_lighthouse") == 0)
			{
				GameObject.Find("Effect").GetComponent<Effect>().bgeffect_lighthouse.SetActive(true);
			}
		}

		if(bgeffectstring_B.CompareTo("") != 0)
		{	//출력할 대상이 있다.
			if(bgeffectstring_B.CompareTo("bgeffect_fog") == 0)
			{
				GameObject.Find("Effect").GetComponent<Effect>().bgeffect_fog.SetActive(true);
			}
			else if(bgeffectstring_B.CompareTo("bgeffect_gull") == 0)
			{
				GameObject.Find("Effect").GetComponent<Effect>().bgeffect_gull.SetActive(true);
			}
			else if(bgeffectstring_B.CompareTo("bgeffect_ship") == 0)
			{
				GameObject.Find("Effect").GetComponent<Effect>().bgeffect_ship.SetActive(true);
			}
			else if(bgeffectstring_B.CompareTo("bgeffect_lighthouse") == 0)
			{
				GameObject.Find("Effect").GetComponent<Effect>().bgeffect_lighthouse.SetActive(true);
			}
		}

		// Wave types 1 and 2 play breaker_01 and breaker_02; any other value leaves the breaker
		// animation as it is.
		if(mapinfo.m_TimeStageInfo[iStage-1].m_iWaveType == 1)			//파도 타입에 따른 breaker(연안 파도 )
		{
			GameObject.Find("Effect").GetComponent<Effect>().breaker.GetComponent<Animation>().Play("breaker_01");
		}
		else if(mapinfo.m_TimeStageInfo[iStage-1].m_iWaveType == 2)
		{
			GameObject.Find("Effect").GetComponent<Effect>().breaker.GetComponent<Animation>().Play("breaker_02");
		}
		
		// The reset comes after all setup, so the state reads Ready only once the stage is built.
		ResetState();

		// 조명 효과 -------------------------------------------------------------------- end

		GameDataObject.GetInstance().m_MyStage = this;
	}

	/// <summary>
	/// Sets m_eGameState only; m_ePrevGameState keeps whatever value it had.
	/// </summary>
	public	void	ResetState()
	{
		m_eGameState = eIngameState.eIngameState_Ready;
	}
}
