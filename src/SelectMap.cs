/*
 * Handles taps on map panels: it resets the monster-fish flags, reads the character level, and
 * when the panel's name matches a stage whose level requirement is met, stores that map ID in
 * GameDataObject and sends a stage-info request. stage1 and stage101 need no level; stage2 to
 * stage6 need 9, 17, 25, 33 and 41. A separate path builds boss-fish previews for a map's four
 * time slots, attaching the animation clips listed in XmlDatabase to each fish prefab before
 * parenting it under its stage item.
 */
using UnityEngine;
using System.Collections.Generic;

public class SelectMap : MonoBehaviour
{
	public enum Trigger
	{
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	
	public Trigger trigger = Trigger.OnClick;
	private  List<string> m_FishNameList = new List<string>();
	void OnClick()
	{
		/// <summary>
		/// Monster Fish Ani reset
		/// </summary>
		GameObject.Find("MonsterFishCheck").GetComponent<MonsterFishCheck>().ResetMonsterFish();
		
		string level  = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl;
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		// The level string is parsed before any name is checked, so a non-numeric level throws
		// FormatException and no map is chosen.
		int lvl = System.Convert.ToInt32(level);
		/// <summary>
		/// mappanel 눌를떄
		/// </summary>
		if(gameObject.name.CompareTo("stage1") == 0)
		{
			GameDataObject.GetInstance().m_iMapID = 1;
			packetSender.SendStageInfo();

		}
		else if( gameObject.name.CompareTo("stage2") == 0)
		{
			// Example: at level 8 a stage2 tap does nothing; at level 9 it sets map 2 and sends
			// the request.
			if(lvl >= 9)
			{
				GameDataObject.GetInstance().m_iMapID = 2;
				packetSender.SendStageInfo();
				
			}
			
		}
		else if( gameObject.name.CompareTo("stage3") == 0)
		{
			if(lvl >= 17)
			{
				GameDataObject.GetInstance().m_iMapID = 3;
				packetSender.SendStageInfo();
				
			}
			
		}
		else if( gameObject.name.CompareTo("stage4") == 0)
		{
			if(lvl >= 25)
			{
				GameDataObject.GetInstance().m_iMapID = 4;
				packetSender.SendStageInfo();
				
			}
			
		}
		else if( gameObject.name.CompareTo("stage5") == 0)
		{
			if(lvl >= 33)
			{	
				
				GameDataObject.GetInstance().m_iMapID = 5;
				packetSender.SendStageInfo();
				
			}
			
		}
		else if( gameObject.name.CompareTo("stage6") == 0)
		{
			if(lvl >= 41)
			{
				GameDataObject.GetInstance().m_iMapID = 6;
				packetSender.SendStageInfo();
				
			}
		}
		else if( gameObject.name.CompareTo("stage101") == 0)
		{
			GameDataObject.GetInstance().m_iMapID = 101;
			packetSender.SendStageInfo();
		}
	}
	/// <summary>
	/// Finds the UIGrid under "Window Root"+mapNum and "UIPanel (Clipped View)"+mapNum, so both
	/// objects must carry the map number as a suffix; any missing child on the path throws.
	/// </summary>
	void CreateStagePenalFish(int mapNum)
	{
		GameObject UIGrid = GameObject.Find( "UI Root (2D)" ).transform.FindChild("Camera").transform.FindChild("Anchor - Center").transform.FindChild("Window Root"+mapNum).transform.FindChild("Panel").transform.FindChild("UIPanel (Clipped View)"+mapNum).transform.FindChild("UIGrid").gameObject;
		cMapInfo mMap = XmlDatabase.GetInstance().GetMapInfo(mapNum);
		for(int i = 0; i < 4; i++) // 시간대 4개
		{
			// Each time slot's boss fish index picks the fish whose prefab fills Stage_Item(i+1).
			int targetFishIdx = mMap.m_TimeStageInfo[i].m_iTargetBossFishIndex;
			cFishInfo mFish = XmlDatabase.GetInstance().GetFishInfo(targetFishIdx);
			
			GameObject fish = GLOBAL.GetFishPrefabData(mFish.m_sFileName);
			LoadAniMationInXML(mFish.m_sFileName,fish);
			if(fish != null)
			{
				// Destroy defers removal to the end of the frame, so childCount stays fixed while
				// this loop clears the old previews.
				for(int j = 0; j < UIGrid.transform.FindChild("Stage_Item"+(i+1)).transform.FindChild("Fish_Dummy").childCount; j++)
				{
					Destroy(UIGrid.transform.FindChild("Stage_Item"+(i+1)).transform.FindChild("Fish_Dummy").GetChild(j).gameObject);
				}
				fish.transform.parent = UIGrid.transform.FindChild("Stage_Item"+(i+1)).transform.FindChild("Fish_Dummy").transform;
				fish.transform.localRotation = Quaternion.Euler(0,0,0);
				fish.transform.localPosition = new Vector3(0,0,0);
				fish.transform.localScale = new Vector3(1,1,1);
				
				// Plays the clip built from animation entry 0, using the same
				// fishName_animationName key that LoadAniMationInXML registered.
				stAnimation ani = XmlDatabase.GetInstance().GetFishAnimationInfo(0);
				AnimationClip ac = fish.GetComponent<Animation>().GetClip(mFish.m_sFileName+"_"+ani.m_sAnimationName[0]);
				fish.GetComponent<Animation>().CrossFade(mFish.m_sFileName+"_"+ani.m_sAnimationName[0]);
				
			}
			
		}
	}
	/// <summary>
	/// Registers one clip per XmlDatabase animation entry, keyed fishName_animationName and taken
	/// from the matching prefab; missing prefabs are logged and skipped, and each entry's loop flag
	/// chooses Loop or Once.
	/// </summary>
	void LoadAniMationInXML(string fishName , GameObject fish)
	{
		int aniPosition = XmlDatabase.GetInstance().GetFishAnimationInfoCount();
		for(int i = 0; i <aniPosition;i++)
		{
			stAnimation ani = XmlDatabase.GetInstance().GetFishAnimationInfo(i);
			GameObject ClipFile = GLOBAL.GetFishAniPrefabData(fishName+"_"+ani.m_sAnimationName[0]);
			
			if(ClipFile == null)
			{
				Debug.Log("Animation File not Found =====>   "+ "3D/Animation/Fish/"+fishName+"/"+fishName+"_"+ani.m_sAnimationName[0]);
				continue;
			}
			bool loop = ani.m_bLoop;
			fish.GetComponent<Animation>().AddClip(ClipFile.GetComponent<Animation>().clip,fishName+"_"+ani.m_sAnimationName[0]);
			if(loop)
			{
				fish.GetComponent<Animation>()[fishName+"_"+ani.m_sAnimationName[0]].wrapMode = WrapMode.Loop;
			}
			else
			{
				fish.GetComponent<Animation>()[fishName+"_"+ani.m_sAnimationName[0]].wrapMode = WrapMode.Once;
			}
		}
	}
}
