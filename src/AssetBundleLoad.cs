/*
 * Loads prefabs, animation clips and text tables from asset bundles through GLOBAL, and places
 * each result in whichever scene context the SharedObject2 flags and the objects present in the
 * scene select. A caller either starts a single load through SetCoroutineFuntion, or queues fish
 * with the Set...Data methods. For each queue, Update starts its Check... coroutine every frame
 * while the queue's flag is set; the checker loads the head entry's fish and then its swim clip,
 * then removes the entry. LoadAssetBundleFish reads per-fish fields that the checkers fill just
 * before calling it. When a batch completes, its checker plays every clip, resets its counters and
 * clears its flag.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System;

using UnityEngine;

public class AssetBundleLoad : MonoBehaviour
{
	/// <summary>
	/// Name of the last part grafted into each body slot. LoadAssetBundleCharacter destroys the
	/// actor's child with this name before loading the replacement. These are static, so they are
	/// shared by every instance.
	/// </summary>
	public static string prevRod = string.Empty;
	public static string prevHair = string.Empty;
	public static string prevUpper = string.Empty;
	public static string prevPants = string.Empty;

	private string m_AniName;
	private bool m_Loading;
	/// <summary>
	/// Set when a fish loads during fake loading. While it is true, LoadAssetBundleFish does not
	/// start a swim clip. It is cleared only when a later load reaches that method's last fallback
	/// branch.
	/// </summary>
	private bool m_FakeLoading;
	/// <summary>
	/// Instance of the landing camera prefab that a landed fish is parented to, so destroying it in
	/// DeleteLandingFish removes the fish as well.
	/// </summary>
	private GameObject m_FishDummy;
	/// <summary>
	/// Last object created by AddParts; it is also the return value.
	/// </summary>
	private static GameObject subObject;
	/// <summary>
	/// Count of index book entries processed in the current batch. It is passed to SetIndexBookFish
	/// as the fish's position and compared with m_CollectionFishCnt to detect the end of the batch.
	/// </summary>
	private int m_CollectionFihsIndex = 0;
	/// <summary>
	/// Position in m_AquaFishObjList of the next aquarium fish that still needs its swim clip.
	/// </summary>
	private int m_AquaIndex = 0;
	private int m_StageMapIndex = 0;
	private int m_StageListIndex = 0;
	private int m_StageIndexBookCollectionIndex = 0;
	/// <summary>
	/// Prefab path for the landing dummy. Only the "fish" category of SetCoroutineFuntion sets it;
	/// every other call empties it first.
	/// </summary>
	private string m_CameraAniName = string.Empty;
	private int m_AquaPatten;
	/// <summary>
	/// Collected flag and ID of the index book entry being loaded. CheckCollectionList sets them
	/// and LoadAssetBundleFish passes them on to IndexBookSetFish.
	/// </summary>
	private string m_Collected = string.Empty;
	private string m_FishID = string.Empty;
	/// <summary>
	/// Goal dummy slot for the "fish" category. The mission-goal branch of LoadAssetBundleFish runs
	/// only while this is 0 or more, so -1 disables it.
	/// </summary>
	private int m_MapIndex = -1;
	/// <summary>
	/// Starts at 1 and is incremented before each aquarium fish is handed over, so the first fish
	/// of a batch gets 2 and the third gets 4. It goes back to 1 when the aquarium batch completes.
	/// </summary>
	private int m_FishAddIndex = 1;

	/// <summary>
	/// While a flag is true, Update starts the matching checker every frame. The Set...Data methods
	/// raise these flags and the checkers clear them when their batch is done.
	/// </summary>
	private bool m_CheckIndexBook = false;
	private bool m_CheckAqua = false;
	private bool m_CheckStage = false;
	private bool m_CheckStageIndexBook = false;
	
	private GameObject m_FishObj = null;
	/// <summary>
	/// Values of the aquarium, stage or stage index book entry being loaded. The checkers copy them
	/// from the head of their queue so that LoadAssetBundleFish can read them.
	/// </summary>
	private string m_AquaFishHeight = string.Empty;
	private string m_AquaFishSeq = string.Empty;
	private string m_AquaFishName = string.Empty;
	private string m_StageFishName = string.Empty;
	private string m_StageIndexBookFishID = string.Empty;
	private string m_StageIndexBookCollected = string.Empty;

	/// <summary>
	/// True when no load from the matching queue is in progress. A checker lowers its flag before
	/// waiting on a load and raises it after removing the entry, so the extra instances Update
	/// starts each frame return at once.
	/// </summary>
	private bool m_LoaFishObj = true;
	private bool m_AquaFishLoad = true;
	private bool m_StageFishLoad = true;
	private bool m_StageIndexFishLoad = true;
	private bool m_FishLoadDone = false;

	/// <summary>
	/// Queues filled by the Set...Data methods and read from index 0 by the checkers; entries are
	/// removed only after their fish and clip are loaded.
	/// </summary>
	private List<IndexBookFishData> m_IndexBookFishDataList = new List<IndexBookFishData>();
    private List<AssetBundleLoadCollectionFishData> m_CollectionObjDataList = new List<AssetBundleLoadCollectionFishData>();
	private List<AquaFishData> m_AquaFishDataList = new List<AquaFishData>();
	private List<StageFishData> m_StageFishList = new List<StageFishData>();
	private List<StageIndexFishData> m_StageIndexFishList = new List<StageIndexFishData>();
	
	/// <summary>
	/// Aquarium fish appended by LoadAssetBundleFish together with their clip names. The whole list
	/// is activated and played once the aquarium queue drains.
	/// </summary>
	public List<AquaFishAniData> m_AquaFishObjList = new List<AquaFishAniData>();
	
	private XmlTextReader reader;
	private static Dictionary<string, int> dg;
	private static Dictionary<string, int> di;
	private static Dictionary<string, int> dj;
	/// <summary>
	/// CSV parser reused by every LoadAssetBundleTxt call.
	/// </summary>
	private CSVReader m_GlobalTableScript = new CSVReader();
	
    public AssetBundleLoad()
    {

    }
	
	/// <summary>
	/// First restarts each enabled queue checker. It then applies pending transforms to fish that
	/// LoadAssetBundleFish handed over through SharedObject2. Each pending flag is cleared after
	/// use, so each transform is applied once rather than every frame.
	/// </summary>
	void Update()
	{		
		if(m_CheckIndexBook)
			StartCoroutine(CheckCollectionList());
		
		if(m_CheckAqua)
			StartCoroutine(CheckAquaFishList());
		
		if(m_CheckStage)
			StartCoroutine(CheckStageFishList());		
		
		if(m_CheckStageIndexBook)
			StartCoroutine(CheckStageIndexBookList());
		
		// Index book detail fish: slot 1 is turned 270 degrees about z, slot 2 keeps its rotation,
		// and both are reset to unit scale and shown.
		if(SharedObject2.GetInstance().IsIndexBookDetailLoadingFish1)
		{
			SharedObject2.GetInstance().IndexBookDetailLoadingFish1.transform.localRotation = Quaternion.Euler(0, 0, 270);
			SharedObject2.GetInstance().IndexBookDetailLoadingFish1.transform.localScale = new Vector3(1, 1, 1);
			
			SharedObject2.GetInstance().IndexBookDetailLoadingFish1.SetActive(true);
			SharedObject2.GetInstance().IsIndexBookDetailLoadingFish1 = false;
		}
		
		if(SharedObject2.GetInstance().IsIndexBookDetailLoadingFish2)
		{
			SharedObject2.GetInstance().IndexBookDetailLoadingFish2.transform.localScale = new Vector3(1, 1, 1);
			
			SharedObject2.GetInstance().IndexBookDetailLoadingFish2.SetActive(true);
			SharedObject2.GetInstance().IsIndexBookDetailLoadingFish2 = false;
		}
		
		// In-game fish are scaled from their height. curFishHeight is truncated, so 37.9 becomes
		// 37, and FishSizeTable maps that to a uniform scale. The fish is then placed at its
		// parent's origin. Slot 1 is turned 90 degrees about z and is used only for the three file
		// names listed in LoadAssetBundleFish.
		if(SharedObject2.GetInstance().IsInGameLoadingFish1)
		{			
			SharedObject2.GetInstance().InGameLoadingFish1.transform.localRotation = Quaternion.Euler(0, 0, 90);
			
			float fishHeight = SharedObject2.GetInstance().curFishHeight;
			int iFishHeight = (int)fishHeight;
			
			float FishScale = GameObject.Find("SceneManager").GetComponent<FishSizeTable>().GetFishScale(iFishHeight);
			SharedObject2.GetInstance().InGameLoadingFish1.transform.localScale = new Vector3(FishScale, FishScale, FishScale);			
			SharedObject2.GetInstance().InGameLoadingFish1.transform.localPosition = new Vector3(0, 0, 0);
			SharedObject2.GetInstance().IsInGameLoadingFish1 = false;
		}
		
		if(SharedObject2.GetInstance().IsInGameLoadingFish2)
		{
			SharedObject2.GetInstance().InGameLoadingFish2.transform.localRotation = Quaternion.Euler(0, 0, 0);
			
			float fishHeight = SharedObject2.GetInstance().curFishHeight;
			int iFishHeight = (int)fishHeight;
			
			float FishScale = GameObject.Find("SceneManager").GetComponent<FishSizeTable>().GetFishScale(iFishHeight);
			SharedObject2.GetInstance().InGameLoadingFish2.transform.localScale = new Vector3(FishScale, FishScale, FishScale);			
			SharedObject2.GetInstance().InGameLoadingFish2.transform.localPosition = new Vector3(0, 0, 0);
			SharedObject2.GetInstance().IsInGameLoadingFish2 = false;
		}
	}
	
	public void ResetCollectionFishIndex()
	{
		m_CollectionFihsIndex = 0;
	}
	
	/// <summary>
	/// Depth-first search that tests the node itself before its children, in child order. It
	/// returns the first transform whose name equals ThisName exactly, or null when the subtree has
	/// none.
	/// </summary>
	public Transform FindChildByName(string ThisName, Transform ThisGObj)
    {
        if(ThisGObj.name == ThisName)
            return ThisGObj.transform;
 
        foreach(Transform child in ThisGObj)
        {
            Transform found = FindChildByName(ThisName, child);
            if(found != null)
                return found;
        }
        return null;
    }
 
	/// <summary>
	/// Grafts a skinned mesh onto actor. It creates a child named after the renderer's object and
	/// gives it a new SkinnedMeshRenderer. Bones are resolved by name within the actor's hierarchy,
	/// so the mesh deforms with the actor's skeleton. A bone name that is not found leaves a null
	/// entry in the bone array.
	/// </summary>
	public GameObject AddParts(GameObject actor, SkinnedMeshRenderer NewMeshRenderer)
	{		
		Transform actorT = actor.transform;
				
        subObject = new GameObject(((NewMeshRenderer as SkinnedMeshRenderer).gameObject as GameObject).name);
        subObject.transform.parent = actorT;
 
        SkinnedMeshRenderer subObjectRenderer = subObject.AddComponent(typeof(SkinnedMeshRenderer)) as SkinnedMeshRenderer;
        Transform[] newBones = new Transform[NewMeshRenderer.bones.Length];
 
        for(int i=0; i<NewMeshRenderer.bones.Length; i++)
        {
            // Bones are mapped index for index, so the new array keeps the order the mesh's bone
            // weights refer to.
            newBones[i] = FindChildByName(NewMeshRenderer.bones[i].name, actorT);
        }
 
        subObjectRenderer.bones = newBones;
        subObjectRenderer.sharedMesh = NewMeshRenderer.sharedMesh;
        subObjectRenderer.materials = NewMeshRenderer.materials;
 		
        return subObject;
    }
 
    /// <summary>
    /// Swaps the part in the currently selected body slot. It destroys the actor's direct child
    /// named after that slot's previous file and records the new file name. It then instantiates
    /// the prefab, grafts each of its skinned meshes onto the actor through AddParts and destroys
    /// the source. All work happens before the single yield.
    /// </summary>
    public IEnumerator LoadAssetBundleCharacter(string fileName)
    {
		switch(SharedObject2.GetInstance().selectBodyPart)
		{		
		case BodyPart.Rod:		
			if(prevRod != string.Empty)
			{
				Transform prevparts = SharedObject2.GetInstance().ins_actor.transform.FindChild(prevRod);
				if(prevparts != null)
				{
					Destroy(prevparts.gameObject);
				}
			}
			prevRod = fileName;			
			break;
		case BodyPart.Hair:		
			if(prevHair != string.Empty)
			{
				Transform prevparts = SharedObject2.GetInstance().ins_actor.transform.FindChild(prevHair);
				if(prevparts != null)
				{
					Destroy(prevparts.gameObject);
				}
			}
			prevHair = fileName;	
			break;
		case BodyPart.Upper:		
			if(prevUpper != string.Empty)
			{
				Transform prevparts = SharedObject2.GetInstance().ins_actor.transform.FindChild(prevUpper);
				if(prevparts != null)
				{
					Destroy(prevparts.gameObject);
				}
			}
			prevUpper = fileName;
			break;
		case BodyPart.Pants:		
			if(prevPants != string.Empty)
			{
				Transform prevparts = SharedObject2.GetInstance().ins_actor.transform.FindChild(prevPants);
				if(prevparts != null)
				{
					Destroy(prevparts.gameObject);
				}
			}
			prevPants = fileName;
			break;
		}
		
		GameObject instance = null;
		
		// Rods come from the Rod bundle; every other body part comes from Items.
		if(SharedObject2.GetInstance().selectBodyPart == BodyPart.Rod) {
			instance = GLOBAL.GetBundlePrefabData(eABRES.Rod, fileName);
		} else {
			instance = GLOBAL.GetBundlePrefabData(eABRES.Items, fileName);
		}
		
		SkinnedMeshRenderer[] SkinnedObjects = instance.GetComponentsInChildren<SkinnedMeshRenderer>();
		foreach(SkinnedMeshRenderer smr in SkinnedObjects)
		{			
			GameObject o = AddParts(SharedObject2.GetInstance().ins_actor, smr);
			// Each part is named after its file so the next swap in this slot can find it by name,
			// and it takes the actor's layer so the same cameras render it.
			o.name = fileName;
			o.layer = SharedObject2.GetInstance().ins_actor.layer;
		}
		
		// Only the source's meshes and materials are reused, so the instantiated prefab is
		// destroyed.
		Destroy(instance);
		
		yield return null;
    }
	
	/// <summary>
	/// Waits one frame and then instantiates the fish. A catch count of zero paints the child named
	/// after the file black. Under the mission goal flag, the fish is parented to the Fish_Dummy of
	/// the AccessIdx goal dummy with an identity local transform, recorded as the current fish and
	/// given its swim clip.
	/// </summary>
	public IEnumerator LoadAssetBundleFish2Param(Param2 param)
	{
		yield return null;
		
		string fileName = param.filename;
		int AccessIdx = param.AccessIdx;
		int count = param.catchcount;
		
		float fishHeight = SharedObject2.GetInstance().curFishHeight;
		int iFishHeight = (int)fishHeight;
		
		float FishScale = GameObject.Find("SceneManager").GetComponent<FishSizeTable>().GetFishScale(iFishHeight);
		
		GameObject fishInstance = GLOBAL.GetFishPrefabData(fileName);
		
		if(count == 0)
			fishInstance.transform.Find(fileName).gameObject.renderer.material.color = new Color(0.0f,0.0f,0.0f,1.0f);	// black
		
		if(fishInstance != null)
		{	
			if(SharedObject2.GetInstance().MissionAquaGoalFish)
			{
				Debug.Log("Mission Aqua Goal Fish select");
				fishInstance.transform.parent = SharedObject2.GetInstance().MissionAquaGoalDummyList[AccessIdx].transform.Find("Fish_Dummy");
				fishInstance.transform.localPosition = new Vector3(0, 0, 0);
				fishInstance.transform.localRotation = Quaternion.Euler(0,0,0);
				fishInstance.transform.localScale = new Vector3(1,1,1);
			}
			
			SharedObject2.GetInstance().m_CurLoadFishObject = fishInstance;
			
			if(SharedObject2.GetInstance().MissionAquaGoalFish)
			{
				// Clip names append "_fishswim" to the fish file name, for example "f226_11_05"
				// becomes "f226_11_05_fishswim".
				Debug.Log("Ani = " + fileName + "_fishswim");
				Param2Ani aniparam = new Param2Ani();
				aniparam.filename = fileName + "_fishswim";
				aniparam.tObject = fishInstance;
				
				StartCoroutine(LoadAssetBundleFishAni2Param(aniparam));
			}
		}
		else
		{
			Debug.Log("Not Find Fish : " + fileName);
		}
		
	}
	
    /// <summary>
    /// Waits one frame, instantiates the fish and hands it to the first matching context, checked
    /// in this order: Ingame present, fake loading, aquarium, aqua panel select, mission panel
    /// select, mission goal, index book, stage, then stage index book. It then records the fish as
    /// the current load. Depending on the context, it starts the swim clip now or appends the fish
    /// to a list for its checker to finish.
    /// </summary>
    public IEnumerator LoadAssetBundleFish(string fileName)
    {
		yield return null;
		
		float fishHeight = SharedObject2.GetInstance().curFishHeight;
		int iFishHeight = (int)fishHeight;
		
		float FishScale = GameObject.Find("SceneManager").GetComponent<FishSizeTable>().GetFishScale(iFishHeight);
		
		GameObject fishInstance = GLOBAL.GetFishPrefabData(fileName);
		
		if(fishInstance != null)
		{		
			if(GameObject.Find("Ingame"))
			{
				Ingame myScript = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
				// Fish landed during a failed fight: creep and treasure types go under
				// LandingX/landing_ani_2, others are placed by LandingX. Both kinds are then left
				// to Update's slot-2 transform.
				if(SharedObject2.GetInstance().bWaitFightFail)
				{
					if(SharedObject2.GetInstance().curFishType == "creep")
					{
						fishInstance.transform.parent = GameObject.Find("Ingame").transform.FindChild("LandingX/landing_ani_2");
					}
					else if(SharedObject2.GetInstance().curFishType == "treasure")
					{
						fishInstance.transform.parent = GameObject.Find("Ingame").transform.FindChild("LandingX/landing_ani_2");
					}
					else
						GameObject.Find("landing_ani_1").GetComponent<LandingX>().SetLandingFishX(fishInstance);
					
					SharedObject2.GetInstance().InGameLoadingFish2 = fishInstance;
					SharedObject2.GetInstance().IsInGameLoadingFish2 = true;
				}
				else if(SharedObject2.GetInstance().g_ReleaseFish)
				{
					// The release button takes the fish, and the release flag is consumed so the
					// next load does not come back here.
					ClickFishReleaseBtn releaseBtn = GameObject.Find("Ingame").transform.FindChild("Release").gameObject.GetComponent<ClickFishReleaseBtn>();
						
					releaseBtn.SetReleaseFish(fishInstance);
					
					SharedObject2.GetInstance().g_ReleaseFish = false;
					
					SharedObject2.GetInstance().InGameLoadingFish2 = fishInstance;
					SharedObject2.GetInstance().IsInGameLoadingFish2 = true;
				}
				else
				{					
					// Normal landing: the fish is moved to layer 11 with its children and tagged,
					// and the landing dummy is loaded from m_CameraAniName. Parenting the fish to
					// the dummy lets DeleteLandingFish remove both together.
					myScript.SetLayerRecursively(fishInstance, 11);
					fishInstance.tag = "LandingFish";
					
					m_FishDummy = cFileClass.GetInstance().LoadPrefabData(m_CameraAniName);
					
					if(GameDataObject.GetInstance().m_Fish != null)
						GameDataObject.GetInstance().m_Fish.SetLandingFish(fishInstance);
					
					if(m_FishDummy != null)
					{
						fishInstance.transform.parent = m_FishDummy.transform;
					}
					
					// These three file names use slot 1, which Update turns 90 degrees about z.
					// The same three also get an extra -90 degrees about z in the info panels
					// below.
					if(fileName == "f226_11_05" || fileName == "f225_11_04" || fileName == "f167_11_04")
					{
						SharedObject2.GetInstance().InGameLoadingFish1 = fishInstance;
						SharedObject2.GetInstance().IsInGameLoadingFish1 = true;
					}
					else
					{
						SharedObject2.GetInstance().InGameLoadingFish2 = fishInstance;
						SharedObject2.GetInstance().IsInGameLoadingFish2 = true;
					}
				}
			}
			else if(SharedObject2.GetInstance().g_FakeLoadingFlag)
			{
				// During fake loading the fish stays hidden, and m_FakeLoading keeps the swim clip
				// from being started below.
				fishInstance.SetActive(false);
				
				FakeLoading fakeLoading = GameObject.Find("WaitLoading").GetComponent<FakeLoading>();
				
				m_FakeLoading = true;
				SharedObject2.GetInstance().g_FakeLoadingFlag = false;
			}
			// 아쿠아리움
			else if(SharedObject2.GetInstance().g_IsAquarium)
			{
				if(!SharedObject2.GetInstance().IsFriendAqurium)
				{
					AquariumManager aquaMgr = GameObject.Find("AquaManager").GetComponent<AquariumManager>();
					// The counter is incremented before the call, so the manager never receives 1.
					// The other values come from the entry CheckAquaFishList copied.
					m_FishAddIndex++;
			
					aquaMgr.SetAquaFishByAssetBundle(fishInstance, m_FishAddIndex, m_AquaFishSeq, m_AquaFishHeight, m_AquaFishName, m_AquaPatten);
				}
				else
				{
					FriendAquariumManager aquaMgr = GameObject.Find("AquaManager").GetComponent<FriendAquariumManager>();
					m_FishAddIndex++;
			
					aquaMgr.SetAquaFishByAssetBundle(fishInstance, m_FishAddIndex, m_AquaFishSeq, m_AquaFishHeight, m_AquaFishName, m_AquaPatten);
				}
			}
			// 아쿠아리움 물고기도감 물고기 활성화
			else if(SharedObject2.GetInstance().AquaFishSelect)
			{
				Debug.Log ("Assetbundle fish aqua select");
				// Only the panel's first child is removed before the new fish is added, so the
				// panel is expected to hold at most one fish.
				if(GameObject.Find("Fish_info").GetComponent<Fish_info>().FishPanel.transform.childCount > 0)
				{
					if(GameObject.Find("Fish_info").GetComponent<Fish_info>().FishPanel.transform.GetChild(0).gameObject != null)
					{
						Destroy(GameObject.Find("Fish_info").GetComponent<Fish_info>().FishPanel.transform.GetChild(0).gameObject);
					}
				}
				
				fishInstance.transform.parent = GameObject.Find("Fish_info").GetComponent<Fish_info>().FishPanel.transform;
				fishInstance.transform.position = GameObject.Find("Fish_info").GetComponent<Fish_info>().FishPanel.transform.position;
				switch(fileName)
				{
				case "f226_11_05":
					fishInstance.transform.localRotation = Quaternion.Euler(0, 90, -90);		
					break;
				case "f225_11_04":
					fishInstance.transform.localRotation = Quaternion.Euler(0, 90, -90);		
					break;
				case "f167_11_04":
					fishInstance.transform.localRotation = Quaternion.Euler(0, 90, -90);		
					break;
				default:
					fishInstance.transform.localRotation = Quaternion.Euler(0, 90, 0);		
					break;
				}
				
				SharedObject2.GetInstance().AquaFishSelect = false;
			}
			else if(SharedObject2.GetInstance().MissionAquaFishSelect)
			{
				if(GameObject.Find("Fish_info").GetComponent<Fish_info>().MissionFishPanel.transform.childCount > 0)
				{
					if(GameObject.Find("Fish_info").GetComponent<Fish_info>().MissionFishPanel.transform.GetChild(0).gameObject != null)
					{
						Destroy(GameObject.Find("Fish_info").GetComponent<Fish_info>().MissionFishPanel.transform.GetChild(0).gameObject);
					}
				}
				
				fishInstance.transform.parent = GameObject.Find("Fish_info").GetComponent<Fish_info>().MissionFishPanel.transform;
				fishInstance.transform.position = GameObject.Find("Fish_info").GetComponent<Fish_info>().MissionFishPanel.transform.position;
				switch(fileName)
				{
				case "f226_11_05":
					fishInstance.transform.localRotation = Quaternion.Euler(0, 90, -90);		
					break;
				case "f225_11_04":
					fishInstance.transform.localRotation = Quaternion.Euler(0, 90, -90);		
					break;
				case "f167_11_04":
					fishInstance.transform.localRotation = Quaternion.Euler(0, 90, -90);		
					break;
				default:
					fishInstance.transform.localRotation = Quaternion.Euler(0, 90, 0);		
					break;
				}
				
				SharedObject2.GetInstance().MissionAquaFishSelect = false;
			}
			else if(SharedObject2.GetInstance().MissionAquaGoalFish && m_MapIndex >= 0)
			{
				fishInstance.transform.parent = SharedObject2.GetInstance().MissionAquaGoalDummyList[m_MapIndex].transform.Find("Fish_Dummy");
				fishInstance.transform.localPosition = new Vector3(0, 0, 0);
				fishInstance.transform.localRotation = Quaternion.Euler(0,0,0);
				fishInstance.transform.localScale = new Vector3(1,1,1);		
			}
			// 도감
			else if(GameObject.Find("IndexBookSetFish"))
			{
				IndexBookSetFish setFish = GameObject.Find("IndexBookSetFish").GetComponent<IndexBookSetFish>();
				
				// The detail view consumes only the fish and its name. The grid uses the position
				// and values CheckCollectionList set for this entry.
				if(SharedObject2.GetInstance().g_IndexBookDetail)
					setFish.SetIndexBookDetailFish(fileName, fishInstance);
				else
					setFish.SetIndexBookFish(fishInstance, m_CollectionFihsIndex, fileName, m_Collected, m_FishID);
			}
			// 스테이지
			else if(GameObject.Find("Stage") && !SharedObject2.GetInstance().g_StageIndexBook)
			{
				Stage stage = GameObject.Find("Stage").GetComponent<Stage>();
				stage.SetStageFish(m_StageMapIndex, m_StageListIndex, fishInstance);
			}
			// 스테이지도감
			else if(SharedObject2.GetInstance().g_StageIndexBook)
			{
				Stage stage = GameObject.Find("Stage").GetComponent<Stage>();
				stage.SetStageIndexBook(m_StageIndexBookCollectionIndex, m_StageIndexBookFishID, m_StageIndexBookCollected, fishInstance);
			}
			
			// LoadAssetBundleFishAni and the stage checkers attach clips to this object, so it
			// must be set before they run.
			SharedObject2.GetInstance().m_CurLoadFishObject = fishInstance;
			
			// The clip starts immediately only when no batch context applies. The detail view
			// consumes its flag and also starts the clip. Index book and aquarium fish are
			// appended for their checkers. Any other load, including stage loads, ends in the last
			// branch, which clears both loading flags.
			if(!m_Loading && !m_FakeLoading && !GameObject.Find("IndexBookSetFish") && !SharedObject2.GetInstance().g_IsAquarium && !GameObject.Find("Stage") && !SharedObject2.GetInstance().g_StageIndexBook)
			{				
				StartCoroutine(LoadAssetBundleFishAni(fileName + "_fishswim"));				
			}
			else if(SharedObject2.GetInstance().g_IndexBookDetail)
			{
				SharedObject2.GetInstance().g_IndexBookDetail = false;
				StartCoroutine(LoadAssetBundleFishAni(fileName + "_fishswim"));
			}
			else if(GameObject.Find("IndexBookSetFish"))
			{
				// The check coroutine reads the entry added here for the fish it queued, so entries
				// must be added in the same order the queue is loaded.
				IndexBookFishData indexBookFishData;
				indexBookFishData.m_FishName = fileName;
				indexBookFishData.m_FishObj = fishInstance;
				m_IndexBookFishDataList.Add(indexBookFishData);
			}
			else if(SharedObject2.GetInstance().g_IsAquarium)
			{
				// The clip name is stored with the fish because CheckAquaFishList replays it after
				// reactivating the object.
				AquaFishAniData data;
				data.m_AquaFishObj = fishInstance;
				data.m_AquaFishAniName = fileName + "_fishswim";
				m_AquaFishObjList.Add(data);
			}
			else
			{
				m_Loading = false;
				m_FakeLoading = false;
			}
		}
		else
		{
			Debug.Log("Not Find Fish : " + fileName);
		}
    }
	
	/// <summary>
	/// Attaches a clip to the object passed in param.tObject rather than the current load. The
	/// source instance's clip is set to loop, registered on the target's Animation component under
	/// the file name and played, and then the source is destroyed. The target must have an
	/// Animation component.
	/// </summary>
	public IEnumerator LoadAssetBundleFishAni2Param(Param2Ani param)
	{
		yield return null;
		
		string fileName = param.filename;
		GameObject tObject = param.tObject;
		
		GameObject fishAniInstance = GLOBAL.GetFishPrefabData(fileName);
		
		if(fishAniInstance != null)
		{
			Animation resourecAni = fishAniInstance.animation;
			GameObject fish = null;
			fish = tObject;
			
			Animation actorAni = fish.GetComponent<Animation>();
			resourecAni.clip.wrapMode = WrapMode.Loop;
			actorAni.AddClip(resourecAni.clip, fileName);
			actorAni.Play(fileName);
			
			Destroy(fishAniInstance);
		}
		else
		{
			Debug.Log("Not Find Fish : " + fileName);
		}
	}
	
	/// <summary>
	/// Same clip transfer as LoadAssetBundleFishAni2Param, but it targets m_CurLoadFishObject. If
	/// another fish load finishes between the two calls, the clip goes to that fish instead.
	/// </summary>
	public IEnumerator LoadAssetBundleFishAni(string fileName)
	{
		yield return null;
		GameObject fishAniInstance = GLOBAL.GetFishAniPrefabData(fileName);
		
		if(fishAniInstance != null)
		{	
			Animation resourecAni = fishAniInstance.animation;
			GameObject fish = null;
			fish = SharedObject2.GetInstance().m_CurLoadFishObject;
			
			Animation actorAni = fish.GetComponent<Animation>();		    
			
			resourecAni.clip.wrapMode = WrapMode.Loop;
			actorAni.AddClip(resourecAni.clip, fileName);
			actorAni.Play(fileName);
			
			Destroy(fishAniInstance);
		}
		else
		{
			Debug.Log("Not Find Fish : " + fileName);
		}
	}
	
	/// <summary>
	/// Attaches a clip to an explicit object and sets culling to AlwaysAnimate so it keeps playing
	/// while off screen. In the aquarium, the object is hidden again once its clip starts.
	/// CheckAquaFishList shows it and replays the clip when the batch completes.
	/// </summary>
	public IEnumerator LoadAssetBundleFishAniInIndexBookStage(string fileName, GameObject fishAniObj)
	{
		yield return null;
		GameObject fishAniInstance = GLOBAL.GetFishAniPrefabData(fileName);
				
		if(fishAniInstance != null)
		{	
			Animation resourecAni = fishAniInstance.animation;
			
			Animation actorAni = fishAniObj.GetComponent<Animation>();	
			actorAni.cullingType = AnimationCullingType.AlwaysAnimate;
			
			resourecAni.clip.wrapMode = WrapMode.Loop;
			actorAni.AddClip(resourecAni.clip, fileName);
			actorAni.Play(fileName);
			
			if(SharedObject2.GetInstance().g_IsAquarium)
			{
				fishAniObj.SetActive(false);
			}			
			
			Destroy(fishAniInstance);
		}
		else
		{
			Debug.Log("Not Find Fish : " + fileName);
		}
	}
	
	/// <summary>
	/// Instantiates a stage background and renames it to SharedObject2.stageback so it can be found
	/// by that name.
	/// </summary>
	public IEnumerator LoadAssetBundleStageback(string fileName)
    {
		yield return null;
		
		GameObject stageInstance = GLOBAL.GetBundlePrefabData(eABRES.Stage, fileName);		
		
		if(stageInstance != null)
		{
			int iMap = GameDataObject.GetInstance().m_iMapID;
			
			cMapInfo info = XmlDatabase.GetInstance().GetMapInfo(iMap);
			
			stageInstance.name = SharedObject2.GetInstance().stageback;
		}
		else
		{
			Debug.Log("Not Find Stage : " + fileName);
		}
    }
	
	/// <summary>
	/// Instantiates the stage ground and renames it to SharedObject2.stageground. A direct child
	/// named Gbait_point is tagged "Gbait" so it can be found by tag.
	/// </summary>
	public IEnumerator LoadAssetBundleStageground(string fileName)
    {
        yield return false;
		
		GameObject stageInstance = GLOBAL.GetBundlePrefabData(eABRES.Stage, fileName);
		
		if(stageInstance != null)
		{
			int iMap = GameDataObject.GetInstance().m_iMapID;
			
			cMapInfo info = XmlDatabase.GetInstance().GetMapInfo(iMap);
			
			stageInstance.name = SharedObject2.GetInstance().stageground;
			
			if(stageInstance.transform.FindChild("Gbait_point") != null)
			{
				stageInstance.transform.FindChild("Gbait_point").gameObject.tag = "Gbait";
			}
		}
		else
		{
			Debug.Log("Not Find Stage : " + fileName);
		}
	}
	
	/// <summary>
	/// Replaces the float: an existing object with this file name is destroyed first. The new one
	/// is recorded in SharedObject2, tagged, named, positioned at the casting target and given
	/// cFloatAnimation playing animation 0. The Ingame object must be present.
	/// </summary>
	public IEnumerator LoadAssetBundleFloat(string fileName)
    {
		yield return null;
		
		if(GameObject.Find(fileName) != null)
		{
			GameObject o = GameObject.Find(fileName);
			Destroy(o);
		}
		
		GameObject floatInstance = GLOBAL.GetBundlePrefabData(eABRES.Float, fileName);
		
		if(floatInstance != null)
		{	
			SharedObject2.GetInstance().g_FloatObject = floatInstance;
			floatInstance.tag = "Float";
			floatInstance.name = fileName;
			floatInstance.AddComponent("cFloatAnimation");
			
			Ingame myScript = (Ingame)GameObject.Find("Ingame").GetComponent("Ingame");
			floatInstance.transform.position = myScript.m_CastingObject.m_CastingTarget.transform.position;
			
			cFloatAnimation pFloat = (cFloatAnimation)floatInstance.GetComponent("cFloatAnimation");
			pFloat.PlayAnimation(0);
		}
		else
		{
			Debug.Log("Not Find Stage : " + fileName);
		}
	}
	
	/// <summary>
	/// Destroys the previous aquarium background by its recorded name, then loads the new one and
	/// records its name for the next swap.
	/// </summary>
	public IEnumerator LoadAssetBundleAqua(string fileName)
	{
		yield return null;
		
		if(SharedObject2.GetInstance().prevAquaBack != string.Empty)
		{
			GameObject o = GameObject.Find(SharedObject2.GetInstance().prevAquaBack);
			Destroy(o);
		}
		
		GameObject aquaInstance = GLOBAL.GetFishAniPrefabData(fileName);
		
		if(aquaInstance != null)
		{
			aquaInstance.name = fileName;
			SharedObject2.GetInstance().prevAquaBack = fileName;
		}
		else
		{
			Debug.Log("Not Find Stage : " + fileName);
		}
	}
	
	/// <summary>
	/// Parses a bundled document into an XmlDocument with whitespace dropped and no resolver, so
	/// external resources are not fetched. Only the "balance" file is passed on to XmlDatabase. All
	/// work happens before the single yield.
	/// </summary>
	public IEnumerator LoadAssetBundleXml(string fileName)
	{
		TextAsset xmlInstance = GLOBAL.GetBundleDocumentsData(fileName);
		
		System.IO.TextReader tr = new System.IO.StringReader (xmlInstance.text);
		reader = new XmlTextReader(tr);
		reader.XmlResolver = null;
		reader.WhitespaceHandling = WhitespaceHandling.None;
		
		XmlDocument xd = new XmlDocument();
        xd.Load(reader);
 
		XmlNode xnodeDE = xd.DocumentElement;
		
		if(fileName == "balance")
		{
			XmlDatabase.GetInstance().ChildDebugGameDataElement(xnodeDE);
		}
		
		yield return null;
     }
	
    /// <summary>
    /// Skips row 0 as a header. For each later row, column 0 becomes the state name and column 1
    /// the value, and other columns are ignored. For example, a 3-row table adds 2 entries. Rows
    /// are appended to the static GlobalTable list, so loading the same file twice adds them twice.
    /// </summary>
    public IEnumerator LoadAssetBundleTxt(string fileName)
	{
        yield return null;
		
		TextAsset TxtInstance = GLOBAL.GetBundleDocumentsData(fileName);
		
		m_GlobalTableScript.parse(TxtInstance, false);
		
		for(int i = 0;i < m_GlobalTableScript.row;++i)
		{
			if(i == 0)
				continue;
			
			GlobalTableData info = new GlobalTableData();
			
			for(int col = 0;col < m_GlobalTableScript.column;++col)
			{
				string token = m_GlobalTableScript.get_row_array(i)[col];
				
				switch(col)
				{
				case 0:
					info.m_FishStateName = token;
					break;
				case 1:
					info.m_FishStateValue = token;
					break;
				}
			}
			
			GlobalTable.m_GlobalTableList.Add(info);
		}
	}
	
    /// <summary>
    /// Loads a local bundle file through WWW and stores the object named fileName, cast to
    /// GameObject, in obj_directBuyAtlas. A load error or a missing file is only logged.
    /// </summary>
    public IEnumerator LoadAssetBundlePopup(string fileName)
    {
		string fullPath = string.Empty;
		Debug.Log("LoadAssetBundlePopup > fullpath : " + fullPath);
		
        if (System.IO.File.Exists(fullPath) == true)
        {
            Debug.Log("file:///" + fullPath);
            WWW www = new WWW("file:///" + fullPath);
            yield return www;

            if (www.error == null)
            {
				Debug.Log ("www success : " + fullPath);
                AssetBundle assetBundlePopup = www.assetBundle;
                UnityEngine.Object o = assetBundlePopup.Load(fileName);
                SharedObject2.GetInstance().obj_directBuyAtlas = (GameObject)o;
            }
            else
            {
				Debug.Log ("www Error: " + www.error);
			}
		}
		else
		{
			Debug.Log("No Exists File");
		}
	}

    /// <summary>
    /// Dispatches a load by category and does nothing for an unknown category. Coroutines are
    /// started by name, which in Unity allows only one argument, so fish2param packs its values
    /// into Param2. m_CameraAniName is emptied first, so only the "fish" category gets a landing
    /// dummy.
    /// </summary>
    public void SetCoroutineFuntion(string funtionCtg, string fileName, int mapIndex, int catchcount)
    {
		m_CameraAniName = string.Empty;
		switch(funtionCtg)
		{
			case "fish2param":
				Param2 param = new Param2();
				param.filename = fileName;
				// For fish2param, mapIndex is the goal dummy index and catchcount drives the black
				// shading. The fish category keeps mapIndex for the goal dummy; others ignore both.
				param.AccessIdx = mapIndex;
				param.catchcount = catchcount;
				StartCoroutine("LoadAssetBundleFish2Param", param);
				break;
			case "fish":
				m_CameraAniName = "3D/Prefebs/landing_ani";
				m_MapIndex = mapIndex;
				StartCoroutine("LoadAssetBundleFish", fileName);
				break;
			case "fishAni":
				m_CameraAniName = string.Empty;
				StartCoroutine("LoadAssetBundleFishAni", fileName);
				break;
			case "Character":
				StartCoroutine("LoadAssetBundleCharacter", fileName);
				break;
			case "Stageback":
				StartCoroutine("LoadAssetBundleStageback", fileName);
				break;
			case "Stageground":
				StartCoroutine("LoadAssetBundleStageground", fileName);
				break;
			case "Float":
				StartCoroutine("LoadAssetBundleFloat", fileName);
				break;
			case "Xml":
				StartCoroutine("LoadAssetBundleXml", fileName);
				break;			
			case "Txt":
				StartCoroutine("LoadAssetBundleTxt", fileName);
				break;
			case "Popup":
				StartCoroutine("LoadAssetBundlePopup", fileName);
				break;			
		}
    }
	
	/// <summary>
	/// Destroys the landing dummy and, through parenting, the fish landed on it.
	/// </summary>
	public void DeleteLandingFish()
	{
		if(m_FishDummy != null)
		{
			Destroy(m_FishDummy);
		}
	}
	
	/// <summary>
	/// Maps an index to a clip suffix and loads that clip for the current fish through the
	/// "fishAni" category. For example, index 2 with file "f167_11_04" loads "f167_11_04_fishflap".
	/// curFishID must be numeric text, since Convert.ToInt32 throws on anything else.
	/// </summary>
	public void PlayAnimation(int aniIndex) {
		string aniName = string.Empty;
		
		switch(aniIndex)
		{
			case 0:
				aniName = "_fishswim";
				break;
			case 1:
				aniName = "_fishdroop";
				return;
			case 2:
				aniName = "_fishflap";
				break;
		}
		
		cFishInfo loadingFishInfo = XmlDatabase.GetInstance().GetFishInfo(System.Convert.ToInt32(SharedObject2.GetInstance().curFishID));
		GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("fishAni", loadingFishInfo.m_sFileName + aniName, -1, 0);
	}
	
	/// <summary>
	/// Queues an index book fish and enables CheckCollectionList; entries load in the order they
	/// were added.
	/// </summary>
	public void SetCollectionFishData(string fishName, string collected, string fishID)
	{
		m_CheckIndexBook = true;
		
		AssetBundleLoadCollectionFishData collectionFishData;
		collectionFishData.m_Collected = collected;
		collectionFishData.m_ObjName = fishName;
		collectionFishData.m_FishID = fishID;
		
		m_CollectionObjDataList.Add(collectionFishData);
	}
	
	/// <summary>
	/// Queues an aquarium fish and enables CheckAquaFishList.
	/// </summary>
	public void SetAquaFishData(string fishFileName, string fishSeq, string fishHeight, int aquaPatten)
	{
		m_CheckAqua = true;
		
		AquaFishData aquaFishData;
		aquaFishData.m_FishFileName = fishFileName;
		aquaFishData.m_FishSeq = fishSeq;
		aquaFishData.m_FishHeight = fishHeight;
		aquaFishData.m_AquaPatten = aquaPatten;
		
		m_AquaFishDataList.Add(aquaFishData);
	}

	/// <summary>
	/// Queues a stage fish and enables CheckStageFishList.
	/// </summary>
	public void SetStageFishData(int mapNum, int listIndex, string fishFileName)
	{
		m_CheckStage = true;
		
		StageFishData stageFishData;
		stageFishData.m_MapIndex = mapNum;
		stageFishData.m_ListIndex = listIndex;
		stageFishData.m_FishFileName = fishFileName;
		
		m_StageFishList.Add(stageFishData);
	}
	
	/// <summary>
	/// Queues a stage index book fish by ID and enables CheckStageIndexBookList.
	/// </summary>
	public void SetStageFishIndexData(string collected, string fishID, int collectionIndex)
	{
		m_CheckStageIndexBook = true;
		
		StageIndexFishData stageIndexFishData;
		stageIndexFishData.m_Collected = collected;
		stageIndexFishData.m_FishID = fishID;
		stageIndexFishData.m_CollectionIndex = collectionIndex;
		
		m_StageIndexFishList.Add(stageIndexFishData);
	}
	
	/// <summary>
	/// Loads one queued stage index book fish at a time: its file name comes from the fish ID, then
	/// the fish loads, then its swim clip is attached to the current load. Once the queue is empty,
	/// the batch ends only when the last collection index plus 1 equals g_StageIndexBookFishCnt.
	/// For example, a count of 5 ends after index 4.
	/// </summary>
	private IEnumerator CheckStageIndexBookList()
	{
		if (m_StageIndexFishLoad)
		{
			if(m_StageIndexFishList.Count > 0)
			{
				m_StageIndexFishLoad = false;
			
				m_StageIndexBookFishID = m_StageIndexFishList[0].m_FishID;
				m_StageIndexBookCollected = m_StageIndexFishList[0].m_Collected;
				m_StageIndexBookCollectionIndex = m_StageIndexFishList[0].m_CollectionIndex;

				cFishInfo fishInfo = XmlDatabase.GetInstance().GetFishInfo(System.Convert.ToInt32(m_StageIndexBookFishID));
				yield return StartCoroutine(LoadAssetBundleFish(fishInfo.m_sFileName));
				
				yield return StartCoroutine(LoadAssetBundleFishAniInIndexBookStage(fishInfo.m_sFileName + "_fishswim", SharedObject2.GetInstance().m_CurLoadFishObject));
			
				m_StageIndexFishList.Remove(m_StageIndexFishList[0]);
			
				m_StageIndexFishLoad = true;
			}
			else
			{
				if(m_StageIndexBookCollectionIndex + 1 == SharedObject2.GetInstance().g_StageIndexBookFishCnt)
				{
					SharedObject2.GetInstance().g_StageIndexBookFishCnt = 0;
										
					// Hides the placeholder, repositions the grid and resets the scroll panel. The
					// stage index book flag is cleared so later loads stop going to that context.
					GameObject.Find("UI Root (CaptureIndex)").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel").FindChild("PopupFishlist").FindChild("Window Root").FindChild("UIPanel (Window)").FindChild("Front_Fake_Fish").gameObject.SetActive(false);
					SharedObject2.GetInstance().g_StageIndexBookFishGrid.GetComponent<UIGrid>().repositionNow = true;
					SharedObject2.GetInstance().g_StageIndexBookFishGrid.transform.parent.gameObject.GetComponent<UIDraggablePanel>().ResetPosition();
					
					SharedObject2.GetInstance().g_StageIndexBook = false;
					
					m_CheckStageIndexBook = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Loads each queued stage fish and then its swim clip on the current load. Unlike the other
	/// checkers, it stops as soon as the queue is empty, with no count check.
	/// </summary>
	private IEnumerator CheckStageFishList()
	{
		if (m_StageFishLoad)
		{
			if(m_StageFishList.Count > 0)
			{
				m_StageFishLoad = false;
			
				m_StageFishName = m_StageFishList[0].m_FishFileName;
				m_StageMapIndex = m_StageFishList[0].m_MapIndex;
				m_StageListIndex = m_StageFishList[0].m_ListIndex;
			
				yield return StartCoroutine(LoadAssetBundleFish(m_StageFishName));
			
				yield return StartCoroutine(LoadAssetBundleFishAniInIndexBookStage(m_StageFishName + "_fishswim", SharedObject2.GetInstance().m_CurLoadFishObject));
			
				m_StageFishList.Remove(m_StageFishList[0]);
			
				m_StageFishLoad = true;
			}
			else
			{
				m_CheckStage = false;
			}
		}
	}
	
	/// <summary>
	/// Loads one aquarium fish at a time, then attaches the clip to the fish at m_AquaIndex. Once
	/// the queue is empty and every appended fish has its clip (list count equals m_AquaIndex), it
	/// shows and plays them all together. It then resets the counters and list and clears the
	/// aquarium flag.
	/// </summary>
	private IEnumerator CheckAquaFishList()
	{
		if (m_AquaFishLoad)
		{
			if(m_AquaFishDataList.Count > 0)
			{
				m_AquaFishLoad = false;
			
				m_AquaFishName = m_AquaFishDataList[0].m_FishFileName;
				m_AquaFishSeq = m_AquaFishDataList[0].m_FishSeq;
				m_AquaFishHeight = m_AquaFishDataList[0].m_FishHeight;
				m_AquaPatten = m_AquaFishDataList[0].m_AquaPatten;
				
				yield return StartCoroutine(LoadAssetBundleFish(m_AquaFishName));
				
				// When LoadAssetBundleFish appended this fish, its position in the list equals
				// m_AquaIndex.
				if(m_AquaFishObjList.Count > m_AquaIndex)
				{
					GameObject fishObj = m_AquaFishObjList[m_AquaIndex].m_AquaFishObj;
					
					yield return StartCoroutine(LoadAssetBundleFishAniInIndexBookStage(m_AquaFishName + "_fishswim", fishObj));
					
					m_AquaIndex++;
				}
			
				m_AquaFishDataList.Remove(m_AquaFishDataList[0]);
			
				m_AquaFishLoad = true;
			}
			else
			{
				if(SharedObject2.GetInstance().g_IsAquarium)
				{
					if(m_AquaFishObjList.Count == m_AquaIndex)
					{
						AquariumManager mgr = GameObject.Find("AquaManager").GetComponent<AquariumManager>();
						
						for(int i = 0; i < m_AquaFishObjList.Count;++i)
						{
							m_AquaFishObjList[i].m_AquaFishObj.SetActive(true);
			
							Animation ani = m_AquaFishObjList[i].m_AquaFishObj.animation;
							ani.Play(m_AquaFishObjList[i].m_AquaFishAniName);
						}
						
						m_FishAddIndex = 1;
						m_AquaIndex = 0;
						m_AquaFishObjList.Clear();
						
						SharedObject2.GetInstance().g_IsAquarium = false;
						
						m_CheckAqua = false;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Loads one index book fish at a time and attaches its clip to the entry that load appended.
	/// Once the queue is empty and the processed count equals the non-zero m_CollectionFishCnt, it
	/// finishes the batch. For example, with 12 expected it finishes after the twelfth entry.
	/// </summary>
	private IEnumerator CheckCollectionList()
	{
		if(m_LoaFishObj)
		{
			if(m_CollectionObjDataList.Count > 0)
			{
				m_LoaFishObj = false;
			
				string objName = m_CollectionObjDataList[0].m_ObjName;
				m_Collected = m_CollectionObjDataList[0].m_Collected;
				m_FishID = m_CollectionObjDataList[0].m_FishID;
				
				// The list length before the load is the position the new entry will take.
				int fishListCount = m_IndexBookFishDataList.Count;
				yield return StartCoroutine("LoadAssetBundleFish", objName);

				// The clip goes to the entry LoadAssetBundleFish appended to
				// m_IndexBookFishDataList, if it appended one.
				if(m_IndexBookFishDataList.Count > fishListCount)
					yield return StartCoroutine(LoadAssetBundleFishAniInIndexBookStage(objName + "_fishswim", m_IndexBookFishDataList[fishListCount].m_FishObj));

				// Counts every processed entry, whether or not a fish was appended, so the
				// end-of-batch check matches the number queued.
				m_CollectionFihsIndex++;
				
				m_CollectionObjDataList.Remove(m_CollectionObjDataList[0]);
			
				m_LoaFishObj = true;
			}
			else
			{
				if(GameObject.Find("IndexBookSetFish"))
				{
					if(SharedObject2.GetInstance().m_CollectionFishCnt != 0)
					{
						if(m_CollectionFihsIndex == SharedObject2.GetInstance().m_CollectionFishCnt)
						{
							// Finishing: the grid and panel are reset, every collected fish plays
							// its swim clip, the placeholder is hidden, and the list and flag are
							// cleared.
							SharedObject2.GetInstance().g_CollectionFishGrid.GetComponent<UIGrid>().repositionNow = true;
							SharedObject2.GetInstance().g_CollectionFishGrid.transform.parent.gameObject.GetComponent<UIDraggablePanel>().ResetPosition();
							
							SharedObject2.GetInstance().m_CollectionFishCnt = 0;
							ResetCollectionFishIndex();
				
							for(int i = 0; i < m_IndexBookFishDataList.Count;++i)
							{
								GameObject aniObj = m_IndexBookFishDataList[i].m_FishObj;
								string aniName = m_IndexBookFishDataList[i].m_FishName;
								
								Animation ani = aniObj.animation;
								ani.Play(aniName + "_fishswim");
							}
							
							GameObject.Find("BackGround").transform.FindChild("Camera").FindChild("IndexAnchor").FindChild("PopupFishlist").FindChild("Window Root").FindChild("UIPanel (Window)").FindChild("Front_Fake_Fish").gameObject.SetActive(false);
				
							m_IndexBookFishDataList.Clear();
							m_CheckIndexBook = false;
						}
					}
				}
			}
		}
	}
}
