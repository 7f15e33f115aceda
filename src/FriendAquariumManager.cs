/*
 * Builds the screen for visiting a friend's aquarium. Start resets the loop sounds, asks the
 * server for scene, quest and friend-aquarium data, and fills the friend's id, level and
 * last-access labels. Server replies come back through AddAquarium, which makes one tank item per
 * aquarium, and AddFishInfoPrefab, which makes one fish row per fish. For 3D fish, Add3DFish hands
 * the load to AssetBundleLoad, which then calls SetAquaFishByAssetBundle with each loaded model.
 * That method sets AquaFishTotalLoading on the shared SharedObject2 singleton, and Update watches
 * that flag to hide the loading backdrop.
 */
using UnityEngine;
using System.Collections.Generic;

public class FriendAquariumManager : MonoBehaviour
{
	
	
	public GameObject AquaUICamera;

	public GameObject FishGrid;
	public GameObject EventFishGrid;
	
	public GameObject AquariumGrid;
	public GameObject MoveAquaGrid;
	public GameObject AquaShopGrid;
	public GameObject EventRewardShowGrid;
	public GameObject EventMyCollectGoalGrid;
	public GameObject EventFriendCollectGoalGrid;
	
	public GameObject MoveAquaPopup;
	public GameObject AquaShopPopup;
	public GameObject AquaBuyPopup;
	public GameObject AquaSellPopup;
	public GameObject AquaSell2Popup;
	public GameObject FishExistPopup;
	public GameObject BaseAquaPopup;
	public GameObject EventRewardPopup;
	public GameObject FishInfo;
	public GameObject MyGoalPanelInfo;
	public GameObject FriendGoalPanelInfo;

	public GameObject MyCurrAccumPoint;
	public GameObject FriendCurrAccumPoint;
	public GameObject CurrAccumPoint2;
	
	public GameObject EventMyRank;

	public GameObject normalAquaFishTop;
	public GameObject eventAquaFishTop;
	public GameObject friendeventFishnum;	

	public GameObject m_FishCrowd;

	public GameObject Friend_aqua_nm;

	string m_FishName = string.Empty;
	string m_FishSeq = string.Empty;

	/// <summary>
	/// Add3DFish sets these from the fish it is asked to load. The height string is parsed to a
	/// float here.
	/// </summary>
	float m_FishHeight;
	int m_AddIdx;
	cFishInfo m_FishInfo;
	
	public static List <int> pathlist = new List <int>();


	// Use this for initialization
	void Start ()
	{
		// Marks that any fish sale started from this scene comes from an aquarium.
		SharedObject2.GetInstance ().status_SellFish = eSellFish.Aqua;

		// Everything on the loop sound manager is stopped before this scene's looping track
		// starts, so the previous scene's sound does not overlap it.
		GameObject.Find ("LoopSoundManager").GetComponent <SoundScript> ().AllStopSound ();
		GameObject.Find ("LoopSoundManager").GetComponent <SoundScript> ().Mute (0, true);
		GameObject.Find ("LoopSoundManager").GetComponent <SoundScript> ().ManagedPlaySound (4, true);

		// These three requests are only sent. Their replies are handled elsewhere, and the
		// aquarium list reply comes back into AddAquarium.
		PacketSender sender = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent <PacketSender>();
		sender.SendMainInfo (eScene.SCENE_AQUA_INFO);
		sender.SendQuestInfo ();
		sender.SendFriendAquariumList (SharedObject2.GetInstance().g_VisiteFriendCharID, string.Empty);
		
		//friend aqua - user info
		
		GameObject.Find ("Panel_frienduserdata").transform.FindChild ("Label_id").
			GetComponent <UILabel> ().text =        SharedObject2.GetInstance().TargetID;			
		GameObject.Find ("Panel_frienduserdata").transform.FindChild ("Label_level").
			GetComponent <UILabel> ().text = SharedObject2.GetInstance().TargetLv;							
		// Must run after the labels above are set. It only turns on one of the day, hour or minute
		// groups, so each group has to start inactive in the scene.
		CalculatTime ();
		
		// AddAquarium reads this flag to choose the friend tank prefab instead of the owner's one.
		SharedObject2.GetInstance().IsFriendAqurium = true;
	}

	void CalculatTime()
	{
		// TargetTime is a count of seconds. Convert.ToInt32 turns a null string into 0, which
		// falls through to the last branch and shows "1" minute. A non-numeric string throws.
		int iSec = System.Convert.ToInt32 (SharedObject2.GetInstance().TargetTime);
		int iMin;
		int iHour;
		int iDay;

		// Despite their names, iHour holds whole minutes mod 60, iDay holds whole hours mod 24,
		// and iYear holds whole days. For example, 5400 gives iYear 0 and iDay 1, so the hour
		// group shows "1". The 30 leftover minutes are dropped.
		iMin = iSec % 60;
		iHour = (iSec / 60) % 60;
		iDay = (iSec / 60 / 60) % 24;
		int iYear = ( iSec / 60 / 60 / 24);
		
		if( iYear >= 1 )
		{
			// Day counts are capped, so 700000 seconds (8 days) shows "7".
			if( iYear >= 7){
				
				GameObject.Find ("Panel_frienduserdata").transform.FindChild ("day").transform.FindChild
					("Label_daynum").GetComponent <UILabel> ().text = "7";
				
				GameObject.Find ("Panel_frienduserdata").transform.FindChild ("day").gameObject.SetActive(true);
			}
			else{
				GameObject.Find ("Panel_frienduserdata").transform.FindChild ("day").transform.FindChild
					("Label_daynum").GetComponent <UILabel> ().text = System.Convert.ToString (iYear);
				
				GameObject.Find ("Panel_frienduserdata").transform.FindChild ("day").gameObject.SetActive(true);
			}
		}
		else if( iDay >= 1 )
		{
			GameObject.Find ("Panel_frienduserdata").transform.FindChild ("hour").transform.FindChild
				("Label_hournum").GetComponent <UILabel> ().text = System.Convert.ToString (iDay);
			
			GameObject.Find ("Panel_frienduserdata").transform.FindChild ("hour").gameObject.SetActive(true);
		}
		else if( iHour >= 1 )
		{
			GameObject.Find ("Panel_frienduserdata").transform.FindChild ("minute").transform.FindChild
				("Label_minnum").GetComponent <UILabel> ().text = System.Convert.ToString (iHour);
			
			GameObject.Find ("Panel_frienduserdata").transform.FindChild ("minute").gameObject.SetActive(true);
		}
		else
		{
			// Less than one minute still shows "1" so the label is never zero.
			GameObject.Find ("Panel_frienduserdata").transform.FindChild ("minute").transform.FindChild
				("Label_minnum").GetComponent <UILabel> ().text = "1";
			
			GameObject.Find ("Panel_frienduserdata").transform.FindChild ("minute").gameObject.SetActive(true);
		}
	}

	// Update is called once per frame
	void Update ()
	{
		// Polled every frame. The flag is raised by SetAquaFishByAssetBundle, which can run
		// outside this frame order. Clearing both loading flags here makes the backdrop hide only
		// once per load.
		if (SharedObject2.GetInstance ().AquaFishTotalLoading ) {
			Debug.Log ("Aqua back hide");
			GameObject.Find ("fish_list").transform.FindChild ("Camera/Anchor - Center").transform.FindChild (SharedObject2.GetInstance ().LoadingBackName).gameObject.SetActive (false);
			SharedObject2.GetInstance ().AquaFishTotalLoading = false;
			SharedObject2.GetInstance ().AquaFishLoading = false;
		}
	}
	
	/// <summary>
	/// Makes one tank item under AquariumGrid from a server AquariumInfo. It copies the data into
	/// an AquaComp, sets the icon and labels, records the base aquarium, and moves the selection
	/// highlight.
	/// </summary>
	public void AddAquarium(AquariumInfo Aquainfo)
	{
		GameObject aqua = null;
		
		
		if (!SharedObject2.GetInstance().IsFriendAqurium ) {
			aqua = (GameObject)GameObject.Instantiate (Resources.Load ("2D/Prefebs/aquarium"));
		} else {
			aqua = (GameObject)GameObject.Instantiate (Resources.Load ("2D/Prefebs/aquarium_frend"));
		}
		
		// The grid comes from the object named "AquaManager", not from this instance, so that
		// object must exist and carry this component.
		FriendAquariumManager aquaManager = GameObject.Find ("AquaManager").GetComponent<FriendAquariumManager> ();
		aqua.transform.parent = aquaManager.AquariumGrid.transform;
		aqua.transform.localPosition = new Vector3 (0, 0, 0);
		aqua.transform.localScale = new Vector3 (1, 1, 1);
		// The tank is named after its sequence string, and selection is tracked by sequence.
		aqua.name = Aquainfo.aquarium_seq;
		
		// aqua Component
		aqua.AddComponent <AquaComp> ();
		aqua.GetComponent <AquaComp> ().id = Aquainfo.aquarium_id;
		aqua.GetComponent <AquaComp> ().seq = Aquainfo.aquarium_seq;
		aqua.GetComponent <AquaComp> ().cur_fish = Aquainfo.curr_fish_cnt;
		aqua.GetComponent <AquaComp> ().baseAqua = Aquainfo.base_yn;
		aqua.GetComponent <AquaComp> ().aquaname = Aquainfo.aquarium_nm;
		aqua.GetComponent <AquaComp> ().curr_gold = Aquainfo.curr_gold;
		aqua.GetComponent <AquaComp> ().max_gold = Aquainfo.max_gold;
		aqua.GetComponent <AquaComp> ().max_fish = Aquainfo.max_fish_cnt;
		aqua.GetComponent <AquaComp> ().goldpersec = Aquainfo.gold_per_sec;
		aqua.GetComponent <AquaComp> ().sell_cost = Aquainfo.sell_cost;
		// Stores the creation time on the tank's AquaComp.
		aqua.GetComponent <AquaComp> ().curtime = Time.time;
		
		// aqua back set
		AquaBackInfo backinfo = null;
		// Uses the first table entry whose ID matches. If none matches, the prefab's default
		// sprite stays.
		for (int i = 0; i < AquaBackTable.AquaBacklist.Count; i++) {
			backinfo = AquaBackTable.AquaBacklist [i];
			if (backinfo.ID == Aquainfo.aquarium_id) {
				aqua.transform.Find ("AquaIcon").gameObject.GetComponent <UISprite> ().spriteName = backinfo.Back;
				break;
			}
		}
		
		// label
		aqua.transform.Find ("Label_name").gameObject.GetComponent <UILabel> ().text = Aquainfo.aquarium_nm;
		aqua.transform.Find ("Label_nowfish").gameObject.GetComponent <UILabel> ().text = Aquainfo.curr_fish_cnt;
		aqua.transform.Find ("Label_maxfish").gameObject.GetComponent <UILabel> ().text = Aquainfo.max_fish_cnt;
		// The gold string is parsed and shown with no decimals, so "12.6" shows as "13".
		aqua.transform.Find ("Gold_Now").gameObject.GetComponent <UILabel> ().text = System.Convert.ToSingle (Aquainfo.curr_gold).ToString ("f0");
		
		// base sprite
		if (Aquainfo.base_yn == "Y") {
			aqua.transform.Find ("Sprite (icon_represent)").gameObject.SetActive (true);
			SharedObject2.GetInstance().baseAqua = aqua;
			SharedObject2.GetInstance().baseAquaInfo = Aquainfo;
		} else {
			aqua.transform.Find ("Sprite (icon_represent)").gameObject.SetActive (false);
		}
		
		// aqua select
		if (SharedObject2.GetInstance().currAquaEvent == AquaEvent.FirstEnter) {
			if (Aquainfo.base_yn == "Y") {
				SharedObject2.GetInstance().selectAquaSeq = Aquainfo.aquarium_seq;
				SharedObject2.GetInstance().prevSelectAquaInfo = Aquainfo;
				SharedObject2.GetInstance().prevSelectAqua = aqua;
			}
		} else {
			if (SharedObject2.GetInstance().selectAquaSeq == Aquainfo.aquarium_seq) {
				SharedObject2.GetInstance().prevSelectAquaInfo = Aquainfo;
			}
		}
		
		// Moves the highlight from the previous selection to this tank. On first entry
		// prevSelectAqua already points at this new tank, so it is turned off and then straight
		// back on.
		if (SharedObject2.GetInstance().selectAquaSeq == Aquainfo.aquarium_seq) {
			if (SharedObject2.GetInstance().prevSelectAqua != null) {
				SharedObject2.GetInstance().prevSelectAqua.transform.Find ("Sprite (bg_aquaselect)").gameObject.SetActive (false);
			}
			SharedObject2.GetInstance().prevSelectAqua = aqua;
			AquaComp prevSelectAquaComp = aqua.GetComponent <AquaComp> ();
			
			aqua.transform.Find ("Sprite (bg_aquaselect)").gameObject.SetActive (true);
		}
	}

	
	/// <summary>
	/// Makes one read-only fish row under FishGrid for a friend's fish. The point labels are
	/// hidden, and the fish name comes from the XML fish table by ID.
	/// </summary>
	public void AddFishInfoPrefab(AquaFishRecvInfo recvinfo)
	{
		GameObject fish = (GameObject)GameObject.Instantiate (Resources.Load ("2D/Prefebs/aqua_fish_friend"));
		
		FriendAquariumManager aquaManager = GameObject.Find ("AquaManager").GetComponent<FriendAquariumManager> ();
		fish.transform.parent = aquaManager.FishGrid.transform;
		
		fish.name = recvinfo.fishname;
		
		cFishInfo cInfo = XmlDatabase.GetInstance().GetFishInfo( System.Convert.ToInt32(recvinfo.ID) );
		
		fish.transform.FindChild ("Label_name").gameObject.GetComponent <UILabel> ().text = cInfo.m_sKName;
		fish.transform.FindChild ("Label_cmnum").gameObject.GetComponent <UILabel> ().text = recvinfo.height;
		fish.transform.FindChild ("Label_pointnum").gameObject.SetActive(false);
		fish.transform.FindChild ("Label_pointtext").gameObject.SetActive(false);
		fish.transform.FindChild ("Sprite (icon_star)").gameObject.GetComponent <UISprite> ().spriteName = "icon_star_s_" + recvinfo.rarity;

		
		// Grade strings "1" to "5" map to the c, b, a, s and ss sprites. Any other value keeps the
		// prefab's sprite.
		switch (recvinfo.grade) {
		case "1":
			fish.transform.FindChild ("Sprite (grade)").gameObject.GetComponent <UISprite> ().spriteName = "grade_c";
			break;
			
		case "2":
			fish.transform.FindChild ("Sprite (grade)").gameObject.GetComponent <UISprite> ().spriteName = "grade_b";
			break;
			
		case "3":
			fish.transform.FindChild ("Sprite (grade)").gameObject.GetComponent <UISprite> ().spriteName = "grade_a";
			break;
			
		case "4":
			fish.transform.FindChild ("Sprite (grade)").gameObject.GetComponent <UISprite> ().spriteName = "grade_s";
			break;
			
		case "5":
			fish.transform.FindChild ("Sprite (grade)").gameObject.GetComponent <UISprite> ().spriteName = "grade_ss";
			break;
		}
		
		fish.AddComponent <aquafishcom> ();
		fish.GetComponent <aquafishcom> ().ID = System.Convert.ToInt32 (recvinfo.ID);
		fish.GetComponent <aquafishcom> ().seq = System.Convert.ToInt32 (recvinfo.seq);
		fish.GetComponent <aquafishcom> ().sell_cost = System.Convert.ToInt32 (recvinfo.sell_cost);
		fish.GetComponent <aquafishcom> ().m_GoldPerHour = (recvinfo.gold_per_hour);
		fish.GetComponent <aquafishcom> ().m_Height = (recvinfo.height);
		fish.transform.localPosition = new Vector3 (0, 0, 0);
		fish.transform.localScale = new Vector3 (1, 1, 1);
	}
	
	/// <summary>
	/// Keeps the requested fish in fields and sets g_IsAquarium. Only when m_IsAssetBundle is set
	/// does it ask AssetBundleLoad to load the model; otherwise nothing is spawned here.
	/// </summary>
	public void Add3DFish (string seq, int fishID, int addidx, string fishHeight)
	{
		int ID = System.Convert.ToInt32 (fishID);
		m_FishInfo = XmlDatabase.GetInstance().GetFishInfo (ID);
		
		m_FishSeq = seq;
		m_AddIdx = addidx;
		m_FishHeight = System.Convert.ToSingle (fishHeight);

		SharedObject2.GetInstance().g_IsAquarium = true;
		
		if (SharedObject2.GetInstance().m_IsAssetBundle) {	//어쎗 번들로 읽을시
			GameObject.Find ("SceneManager").GetComponent<AssetBundleLoad> ().SetAquaFishData ( m_FishInfo.m_sFileName, m_FishSeq, fishHeight, m_FishInfo.m_iAquaPattern);
		}
	}
	
	//AssetBundleLoader에서 어신 번들로 읽어 들여온 Fish 오브젝트를 두물의 자식으로 한번더 등록해준다..
	
	public void SetAquaFishByAssetBundle (GameObject AquaFish, int addIndex, string fishSeq, string fishHeight, string fishName, int aquaPatten)
	{
		// The model is wrapped in an empty parent under m_FishCrowd that carries the fish seq and
		// the PathMove. The model's own transform can then be scaled and turned freely.
		GameObject _FishObj = new GameObject();
		_FishObj.AddComponent <aquafishcom> ();
		_FishObj.GetComponent<aquafishcom>().seq = System.Convert.ToInt32 (fishSeq);
		
		_FishObj.transform.parent = m_FishCrowd.transform;
		_FishObj.transform.localScale = new Vector3 (1, 1, 1);
		
		// FishSizeTable turns the height string into a uniform scale.
		float scale = GameObject.Find ("SceneManager").GetComponent<FishSizeTable>().GetFishAquaScale(System.Convert.ToSingle (fishHeight));
		AquaFish.transform.parent = _FishObj.transform;
		AquaFish.transform.localPosition = new Vector3 (0, 0, 0);
		AquaFish.transform.localScale = new Vector3 (scale, scale, scale);
		if (fishName == "f225_11_04") {
			// The model is turned 180 degrees about y.
			AquaFish.transform.localRotation = Quaternion.Euler (new Vector3 (0, 180f, 0));			
		} else {
			AquaFish.transform.localRotation = Quaternion.Euler (new Vector3 (0, 180f, 0));
		}
		_FishObj.name = fishName;
		
		// PathMove gets the aqua pattern as its FishID, which it uses to look up path and speed
		// ranges in the XML fish table.
		_FishObj.AddComponent ("PathMove");
		PathMove _Move = (_FishObj.GetComponent ("PathMove") as PathMove);
		_Move.FishID = aquaPatten;
		_Move.addID = addIndex;
		_Move.pathcamera = GameObject.Find ("PathCamera");
		
		// Example: with AquaFishLoadingCount 3, the fish with addIndex 4 raises the flag that
		// Update uses to hide the loading backdrop.
		if (addIndex == SharedObject2.GetInstance().AquaFishLoadingCount + 1) {
			SharedObject2.GetInstance().AquaFishTotalLoading = true;
		}
	}
}
