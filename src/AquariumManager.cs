/*
 * Runs the aquarium scene: it shows the player's aquariums, their fish and the aquarium shop, and
 * in event mode the event fish and collection goals. Start reads the IsMissionAqua flag on the
 * SharedObject2 singleton to choose normal or event mode, turns on the matching UI camera and
 * sends the matching requests through PacketSender. The Add* methods build list rows by
 * instantiating prefabs from Resources under the grid fields, then copy received strings into
 * labels and into components added at runtime (AquaComp, aquafishcom, AquariumBuyBtn, PathMove).
 * Update raises each aquarium's stored gold toward its maximum about once per second and keeps the
 * harvest widgets of the selected aquarium in step. State shared with other scripts, such as the
 * selected aquarium seq, the base aquarium and the 3D fish loading flags, lives in SharedObject2,
 * and the methods look the manager up through the scene object "AquaManager" instead of using
 * this.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;

public class AquariumManager : MonoBehaviour 
{
	public GameObject	AquaUICamera;
	/// <summary>
	/// Parent for fish list rows; AddFishInfoPrefab and AddEventFishInfoPrefab both put their rows
	/// here.
	/// </summary>
	public GameObject	FishGrid;
	public GameObject	EventFishGrid;
	/// <summary>
	/// Parent for aquarium entries from AddAquarium and for the buy slot from AddAquaBuyBtn; Update
	/// walks its children every frame.
	/// </summary>
	public GameObject	AquariumGrid;
	public GameObject	MoveAquaGrid;
	/// <summary>
	/// Parent for shop entries created by AddShopAquarium.
	/// </summary>
	public GameObject	AquaShopGrid;
	public GameObject	EventRewardShowGrid;
	/// <summary>
	/// AddEventAquaCollectGoal puts goal rows of type "F" under the friend grid and all other rows
	/// under this one.
	/// </summary>
	public GameObject	EventMyCollectGoalGrid;
	public GameObject	EventFriendCollectGoalGrid;
	
	public GameObject	MoveAquaPopup;
	public GameObject	AquaShopPopup;
	/// <summary>
	/// Handed to every shop buy button as its m_BuyPopUp.
	/// </summary>
	public GameObject	AquaBuyPopup;
	public GameObject	AquaSellPopup;
	public GameObject	AquaSell2Popup;
	public GameObject	FishExistPopup;
	public GameObject	BaseAquaPopup;
	public GameObject	EventRewardPopup;	
	public GameObject	FishInfo;
	public GameObject	MyGoalPanelInfo;
	public GameObject	FriendGoalPanelInfo;

	/// <summary>
	/// Set to SharedObject2.curAccumPoint each time a goal row is added.
	/// </summary>
	public GameObject	MyCurrAccumPoint;
	public GameObject	FriendCurrAccumPoint;
	public GameObject	CurrAccumPoint2;

	public GameObject	EventMyRank;
	
	/// <summary>
	/// Header whose fish counts and title are filled from the base aquarium on first entry.
	/// </summary>
	public GameObject	normalAquaFishTop;
	public GameObject	eventAquaFishTop;
	public GameObject	friendeventFishnum;	
	/// <summary>
	/// Parent of the empty wrapper objects that SetAquaFishByAssetBundle creates, one per 3D fish.
	/// </summary>
	public GameObject	m_FishCrowd;
	/// <summary>
	/// Holds the two title labels that Start fills for the current mode.
	/// </summary>
	public GameObject   fishlistupperbtn;
	
	public static List<int> pathlist = new List<int>();

	
	private string      	m_FishName = string.Empty;
	/// <summary>
	/// Hold the last fish passed to Add3DFish; each call overwrites them.
	/// </summary>
	private string      	m_FishSeq = string.Empty;
	private float  			m_FishHeight;
	private int	  			m_AddIdx;
	private cFishInfo     	m_FishInfo;
	
	//Hash Table
	static Dictionary<string, int>	hy = null;
	static Dictionary<string, int>	hz = null;

	// Use this for initialization
	void Start () 
	{		
		// Clears auto mode and sets the sell context to the aquarium before any requests go out.
		SharedObject2.GetInstance().currentAuto = false;
		SharedObject2.GetInstance().status_SellFish = eSellFish.Aqua; 		
		
		// Sound [play: aquarium bgm] [stop: all]
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().AllStopSound();
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().Mute(0, true) ;
		GameObject.Find("LoopSoundManager").GetComponent<SoundScript>().ManagedPlaySound(4, true);

		// PacketSender is found as a child of SceneManager, so both objects must exist when Start
		// runs.
		PacketSender packetSender = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		
		// The main info request is sent in both modes, ahead of the mode-specific request.
		packetSender.SendMainInfo(eScene.SCENE_AQUA_INFO);
		
		// Only one of the two UI cameras ends up enabled, according to IsMissionAqua.
		if(SharedObject2.GetInstance().IsMissionAqua == false)
		{
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera").gameObject.SetActive(true);
			GameObject.Find("UI Root (Event)").transform.FindChild("Camera").gameObject.SetActive(false);
			// Setting FirstEnter before the list request lets AddAquarium select the base aquarium
			// as its entry arrives.
			SharedObject2.GetInstance().currAquaKind = AquaKind.NormalAqua; 
			SharedObject2.GetInstance().currAquaEvent = AquaEvent.FirstEnter;

			//상단 UI Text 표시
			fishlistupperbtn.transform.Find("Label_Aqua_Title").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["184"].ToString ();  // 왼쪽 상단의 큰 글씨 : NORMAL AQUA
			fishlistupperbtn.transform.Find("Label_rep_Aqua").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["185"].ToString (); // NORMAL AQUA에서 (좌상단 "어항 선택" 버튼이 있는 자리) 보드 텍스트 : 수족관에서 선택하세요.
			
			packetSender.SendAquariumList();
		}
		else
		{
			GameObject.Find("UI Root (Event)").transform.FindChild("Camera").gameObject.SetActive(true);
			GameObject.Find("UI Root (2D)").transform.FindChild("Camera").gameObject.SetActive(false);
			SharedObject2.GetInstance().currAquaKind = AquaKind.EventAqua;
			SharedObject2.GetInstance().currAquaEvent = AquaEvent.FirstEnter; 

			//상단 UI Text 표시
			fishlistupperbtn.transform.Find("Label_Aqua_Title").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["186"].ToString (); // 왼쪽 상단의 큰 글씨 : 이벤트 어항
			fishlistupperbtn.transform.Find("Label_rep_Aqua").gameObject.GetComponent<UILabel>().text = string.Empty; // 이벤트 어항에서 (좌상단 "어항 선택" 버튼이 있는 자리) 보드 텍스트 : (비워둠)
			
			// In event mode no aquarium list is requested; only the event aquarium info is.
			packetSender.SendEventAquaInfo();				
		}
		// Cleared on both paths, so entering the scene always starts from the player's own
		// aquariums.
		SharedObject2.GetInstance().IsFriendAqurium = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// 어항에 물고기를 모두 불러왔다면 Title 돌리는 링 삭제
		if(SharedObject2.GetInstance().AquaFishTotalLoading == true)
		{
			// Hides the loading ring named by LoadingBackName and then clears both flags, so this
			// runs only once for each completion that SetAquaFishByAssetBundle signals.
			GameObject.Find("fish_list").transform.FindChild("Camera/Anchor - Center").transform.FindChild(SharedObject2.GetInstance().LoadingBackName).gameObject.SetActive(false);
			SharedObject2.GetInstance().AquaFishTotalLoading = false;
			SharedObject2.GetInstance().AquaFishLoading = false;
		}
		
		// Looks up the manager through the scene object on every frame.
		AquariumManager aquaMgr = GameObject.Find("AquaManager").GetComponent<AquariumManager>();
		// Every child is visited; the buy slot carries no AquaComp, so the null check skips it.
		for (int i = 0; i < aquaMgr.AquariumGrid.transform.childCount; i++)
		{
			Transform trAquarium = aquaMgr.AquariumGrid.transform.GetChild(i);		   
			if(trAquarium != null)
			{
				AquaComp aquaComp = trAquarium.gameObject.GetComponent<AquaComp>();
				if(aquaComp != null)
				{
					string   	curr_gold = aquaComp.curr_gold;
					string       max_gold = aquaComp.max_gold;	
					string     		goldpersec = aquaComp.goldpersec;                 
					// The gold strings are parsed as floats and truncated, e.g. "12.7" gives 12;
					// non-numeric text makes Convert.ToSingle throw, ending this frame's pass.
					int     		curr_gold_int = (int)Convert.ToSingle(curr_gold);
					int     	max_gold_int = (int)Convert.ToSingle(max_gold);
		            int     	goldpersec_int = (int)Convert.ToSingle(goldpersec);
					
					//데이타 초기화가 잘 안되었을 경우 방지
					if(curr_gold_int >= 1)
					{
						// The harvest button is set only by the selected aquarium.
						if(aquaComp.seq == SharedObject2.GetInstance().selectAquaSeq && GameObject.Find("havest") != null)
						{
							// Shows the touch-to-take widget only for the selected aquarium and
							// only when it holds at least 1 gold.
							GameObject.Find("havest").transform.FindChild("Touch_Gold_Take").gameObject.SetActive(true);
						}
					}						
					else
					{
						// At 0 gold the widget is hidden for the selected aquarium.
						if(aquaComp.seq == SharedObject2.GetInstance().selectAquaSeq && GameObject.Find("havest") != null)
						{
							GameObject.Find("havest").transform.FindChild("Touch_Gold_Take").gameObject.SetActive(false);
						}
					}
					
					// Gold grows only while below the maximum, and at most once per second for
					// each aquarium.
					if(curr_gold_int < max_gold_int)
					{
						// - from here 2013-08-28 수족관 개선사항 
						if((aquaComp.curtime + 1.0f) < Time.time)
						{	
							// The step is capped at max_gold, so the "== max" check below matches
							// once the aquarium is full.
							int tempCurr_gold = Math.Min(curr_gold_int + goldpersec_int, max_gold_int);
							// Example: curr 95, rate 10, max 100 gives min(105, 100) = 100, which
							// then meets the equality check below in the same frame.
							curr_gold_int = tempCurr_gold;

							trAquarium.Find("Gold_Now").gameObject.GetComponent<UILabel>().text = curr_gold_int.ToString("f0");
						
							// Written back as an integer string, so the next frame parses the
							// truncated value.
							aquaComp.curr_gold = curr_gold_int.ToString();
	
							string seq = aquaComp.seq;
							if(seq == SharedObject2.GetInstance().selectAquaSeq)
							{
								if(GameObject.Find("havest") != null)
								{
									GameObject.Find("havest").transform.Find("Label_Currgold").gameObject.GetComponent<UILabel>().text = curr_gold_int.ToString("f0");
								}
							}
							
							// The timer restarts at the current time rather than at curtime + 1,
							// so a long stall still adds only one step.
							aquaComp.curtime = Time.time;
						}
						
						// - 금액이 가득찼을시 Panel Havest Ener의 표시 여부 결정 하는 기능 Panel Havest Ener를 표시
						if(aquaComp.seq == SharedObject2.GetInstance().selectAquaSeq)
						{
							if(GameObject.Find("havest") != null)
							{
								// While the aquarium is below its maximum, the full panel of the
								// selected aquarium stays hidden.
								GameObject.Find("havest").transform.Find("Panel_havest_ener").gameObject.SetActive(false);
							}
						}
					}
					// - from here 2013-08-28 수족관 개선사항 
					if(curr_gold_int == max_gold_int)
					{
						// Uses the value that may have just been raised, so the full panel appears
						// on the frame the maximum is reached; if curr is above max, neither
						// branch changes the panel.
						if(aquaComp.seq == SharedObject2.GetInstance().selectAquaSeq)
						{
							if(GameObject.Find("havest") != null)
							{
								GameObject.Find("havest").transform.Find("Panel_havest_ener").gameObject.SetActive(true);
							}
						}
					}
				}
			}
		}
	}
	
	public void AddShopAquarium(AquariumStoreListInfo listInfo)
	{
		GameObject shopAquaIns = (GameObject)Instantiate(Resources.Load( "2D/Prefebs/aqua_Shop" ));
		// Setting transform.parent keeps the world transform, which is why local scale and
		// position are reset next.
		shopAquaIns.transform.parent = GameObject.Find ("AquaManager").GetComponent<AquariumManager>().AquaShopGrid.transform;
		
		shopAquaIns.transform.localScale = new Vector3(1,1,1);
		shopAquaIns.transform.localPosition = new Vector3(0,0,0);  
		
		// The buy component is added at runtime to the Button child and carries the ID, name,
		// currency, price and popup that the purchase needs.
		AquariumBuyBtn buyBtn = shopAquaIns.transform.FindChild("Button").gameObject.AddComponent<AquariumBuyBtn>();
		buyBtn.m_AquariumID   = listInfo.m_AquariumID;
		buyBtn.m_AquaName     = listInfo.m_AquariumName;
		buyBtn.m_BuyType      = listInfo.m_AquariumCurrency;
		buyBtn.m_Price        = listInfo.m_Price;
		buyBtn.m_BuyPopUp     = AquaBuyPopup;
		
		shopAquaIns.transform.FindChild("Label_name").GetComponent<UILabel>().text     = listInfo.m_AquariumName;
		shopAquaIns.transform.FindChild("Label_maxfish").GetComponent<UILabel>().text  = listInfo.m_AquariumMaxFishCnt;
		shopAquaIns.transform.FindChild("Label_maxgold").GetComponent<UILabel>().text  = listInfo.m_AquariumMaxGold;
		shopAquaIns.transform.FindChild("Icon_aqua").GetComponent<UISprite>().spriteName = listInfo.m_AquariumID;
		
		
		// All four price widgets are turned on first, then the pair for the other currency is
		// hidden.
		shopAquaIns.transform.FindChild("Icon_gold").gameObject.SetActive(true);
		shopAquaIns.transform.FindChild("Label_Gold").gameObject.SetActive(true);
		shopAquaIns.transform.FindChild("Icon_cash").gameObject.SetActive(true);
		shopAquaIns.transform.FindChild("Label_Cash").gameObject.SetActive(true);
		
		// Currency 0 shows the price as cash; any other number shows it as gold. Non-numeric text
		// makes Convert.ToInt32 throw.
		if(Convert.ToInt32(listInfo.m_AquariumCurrency) == 0 )
		{
			shopAquaIns.transform.FindChild("Label_Cash").GetComponent<UILabel>().text = listInfo.m_Price;
			shopAquaIns.transform.FindChild("Icon_cash").GetComponent<UISprite>().spriteName = "icon_cash";
			shopAquaIns.transform.FindChild("Icon_gold").gameObject.SetActive(false);
			shopAquaIns.transform.FindChild("Label_Gold").gameObject.SetActive(false);
		}
		else
		{
			shopAquaIns.transform.FindChild("Label_Gold").GetComponent<UILabel>().text = listInfo.m_Price;
			shopAquaIns.transform.FindChild("Icon_gold").GetComponent<UISprite>().spriteName = "icon_gold";
			shopAquaIns.transform.FindChild("Icon_cash").gameObject.SetActive(false);
			shopAquaIns.transform.FindChild("Label_Cash").gameObject.SetActive(false);
		}
		
		// AquariumDB 배경이미지 가져오기 
		bool  found = false;
		AquaBackInfo backInfo = null;
		// Linear search by aquarium ID; after a miss backInfo still points at the last entry, so
		// the found flag guards its use.
		for( int i =0; i < AquaBackTable.AquaBacklist.Count; i++)
		{
			backInfo = AquaBackTable.AquaBacklist[i];
			if(backInfo.ID == listInfo.m_AquariumID)
			{
				found = true;
				break;
			}
		}        
		
		if( found == true )
		{
			// Replaces the ID-based icon set above with the background image of the matching
			// entry.
			shopAquaIns.transform.FindChild("Icon_aqua").GetComponent<UISprite>().spriteName = backInfo.Back;
		}
	}
	
	public void AddAquarium(AquariumInfo Aquainfo)
	{
		// Builds one aquarium entry from the server info, stores the values in AquaComp and
		// updates the selection state.
		GameObject aquaInstance = (GameObject)Instantiate(Resources.Load( "2D/Prefebs/aquarium" ));
		AquariumManager aquaMgr = GameObject.Find("AquaManager").GetComponent<AquariumManager>();
		
		aquaInstance.transform.parent = aquaMgr.AquariumGrid.transform;
		aquaInstance.transform.localPosition = new Vector3(0,0,0);
		aquaInstance.transform.localScale = new Vector3(1,1,1);
		
		// The entry is named by its seq, the value used for selection checks.
		aquaInstance.name = Aquainfo.aquarium_seq;
		// Update parses these AquaComp strings every frame, so curr_gold, max_gold and goldpersec
		// must be numeric.
		aquaInstance.AddComponent<AquaComp>();
		aquaInstance.GetComponent<AquaComp>().id = Aquainfo.aquarium_id;
		aquaInstance.GetComponent<AquaComp>().seq = Aquainfo.aquarium_seq;
		aquaInstance.GetComponent<AquaComp>().cur_fish = Aquainfo.curr_fish_cnt;
		aquaInstance.GetComponent<AquaComp>().baseAqua = Aquainfo.base_yn;
		aquaInstance.GetComponent<AquaComp>().aquaname = Aquainfo.aquarium_nm;
		aquaInstance.GetComponent<AquaComp>().curr_gold = Aquainfo.curr_gold;
		aquaInstance.GetComponent<AquaComp>().max_gold = Aquainfo.max_gold;
		aquaInstance.GetComponent<AquaComp>().max_fish = Aquainfo.max_fish_cnt;
		aquaInstance.GetComponent<AquaComp>().goldpersec = Aquainfo.gold_per_sec;
		aquaInstance.GetComponent<AquaComp>().sell_cost = Aquainfo.sell_cost;
		
		// Starting curtime now puts the first gold step about one second after creation.
		aquaInstance.GetComponent<AquaComp>().curtime = Time.time;
		
		// AquariumDB 배경이미지 가져오기 
		AquaBackInfo   backinfo = null;
		// The first matching background sets the icon; with no match the prefab's sprite stays.
		for( int i = 0; i < AquaBackTable.AquaBacklist.Count; i++)
		{
			backinfo = AquaBackTable.AquaBacklist[i];
			if(backinfo.ID == Aquainfo.aquarium_id)
			{
				aquaInstance.transform.Find("AquaIcon").gameObject.GetComponent<UISprite>().spriteName = backinfo.Back;
				break;
			}
		}
		
		
		aquaInstance.transform.Find("Label_name").gameObject.GetComponent<UILabel>().text = Aquainfo.aquarium_nm;
		aquaInstance.transform.Find("Label_nowfish").gameObject.GetComponent<UILabel>().text = Aquainfo.curr_fish_cnt; 
		aquaInstance.transform.Find("Label_maxfish").gameObject.GetComponent<UILabel>().text = Aquainfo.max_fish_cnt; 
		aquaInstance.transform.Find("Gold_Now").gameObject.GetComponent<UILabel>().text =  System.Convert.ToSingle(Aquainfo.curr_gold).ToString("f0");
		
		// Fill ratio, e.g. 30 / 120 = 0.25; a max_gold of "0" gives Infinity or NaN from float
		// division rather than an exception.
		float xzz = System.Convert.ToSingle(Aquainfo.curr_gold) / System.Convert.ToSingle(Aquainfo.max_gold); 
		aquaInstance.transform.Find("Progress Bar_Gold").gameObject.GetComponent<UISlider>().sliderValue = xzz;
		
		// Only the exact string "Y" marks the base aquarium, which is also stored in
		// SharedObject2.
		if(Aquainfo.base_yn == "Y")
		{
			//대표 어항 표시 처리
			aquaInstance.transform.Find("Sprite (icon_represent)").gameObject.SetActive(true);
			aquaInstance.transform.Find("Button_reresent").gameObject.SetActive(false);
			SharedObject2.GetInstance().baseAqua = aquaInstance;
			SharedObject2.GetInstance().baseAquaInfo = Aquainfo;
		}
		else
		{
			aquaInstance.transform.Find("Button_reresent").gameObject.SetActive(true);	
			aquaInstance.transform.Find("Sprite (icon_represent)").gameObject.SetActive(false);
		}
		
		// Plain string comparison, so "100" and "100.0" do not count as full here.
		if(Aquainfo.curr_gold == Aquainfo.max_gold)
		{
			//골드 가득 표시 처리
			aquaInstance.transform.Find("Sprite (icon_goldmax)").gameObject.SetActive(true);
		}
		
		// 이곳에서 실행하면 기본 어항이 모두 리스트에 추가된 후 실행된다.
		if(SharedObject2.GetInstance().currAquaEvent == AquaEvent.FirstEnter)
		{
			// On first entry the base aquarium becomes the selection, and the fish counts and
			// title in the header are filled from it.
			if(Aquainfo.base_yn == "Y")
			{
				SharedObject2.GetInstance().selectAquaSeq = Aquainfo.aquarium_seq;					
				SharedObject2.GetInstance().prevSelectAquaInfo = Aquainfo;
				SharedObject2.GetInstance().prevSelectAqua = aquaInstance;
				
				//처음 들어 왔을 때 기본 어항이 반영 되도록 수정
				aquaMgr.normalAquaFishTop.transform.Find("Label_Now_Fish").gameObject.GetComponent<UILabel>().text = SharedObject2.GetInstance().prevSelectAquaInfo.curr_fish_cnt;
				aquaMgr.normalAquaFishTop.transform.Find("Label_Max_Fish").gameObject.GetComponent<UILabel>().text = SharedObject2.GetInstance().prevSelectAquaInfo.max_fish_cnt;
				
				//상단 타이틀 부분의 타이틀명 및 어항 이름 업데이트
				//어항 이름  = Label_Aqua_Title
				aquaMgr.normalAquaFishTop.transform.Find("Label_Aqua_Title").gameObject.GetComponent<UILabel>().text = Aquainfo.aquarium_nm;
				//[어항 선택] = Label_rep_Aqua
				aquaMgr.normalAquaFishTop.transform.Find("Label_rep_Aqua").gameObject.GetComponent<UILabel>().text = "[查看水族館]";
			}
		}
		else
		{
			// On later refreshes the selection is kept and only its stored info is replaced.
			if(SharedObject2.GetInstance().selectAquaSeq == Aquainfo.aquarium_seq)
			{
				SharedObject2.GetInstance().prevSelectAquaInfo = Aquainfo;
			}
		}
		
		// Moves the highlight: the previous entry's highlight is turned off, then this one's is
		// turned on. On first entry prevSelectAqua is already this instance, so it goes off and
		// then on again.
		if(SharedObject2.GetInstance().selectAquaSeq == Aquainfo.aquarium_seq)
		{
			if(SharedObject2.GetInstance().prevSelectAqua != null)
			{
				SharedObject2.GetInstance().prevSelectAqua.transform.Find("Sprite (bg_aquaselect)").gameObject.SetActive(false);
			}
			SharedObject2.GetInstance().prevSelectAqua = aquaInstance;
			aquaInstance.transform.Find("Sprite (bg_aquaselect)").gameObject.SetActive(true);
		}
	}

	//새어항 창에 추가하기
	public void AddAquaBuyBtn()
	{
		// The buy slot has no AquaComp, so Update skips it when it walks the grid.
		GameObject aquaInstance = (GameObject)Instantiate(Resources.Load( "2D/Prefebs/aquarium_empty" ));
		aquaInstance.name = "zAquaBuyBtn";
		AquariumManager aquaMgr = GameObject.Find("AquaManager").GetComponent<AquariumManager>();
		
		aquaInstance.transform.parent = aquaMgr.AquariumGrid.transform;
		aquaInstance.transform.localPosition = new Vector3(0,0,0);
		aquaInstance.transform.localScale = new Vector3(1,1,1);
	}
	
	//개별어항 설정하기
	public void AddFishInfoPrefab(AquaFishRecvInfo recvinfo)
	{                
		// Builds one normal fish row from server data plus the fish's static record.
		GameObject fishInstance = (GameObject)Instantiate(Resources.Load( "2D/Prefebs/aqua_fish" ));  	
		AquariumManager aquaMgr = GameObject.Find("AquaManager").GetComponent<AquariumManager>();
		fishInstance.transform.parent = aquaMgr.FishGrid.transform;
		fishInstance.name = recvinfo.fishname;
		// The static record is found by numeric ID; a non-numeric ID makes Convert.ToInt32 throw.
		cFishInfo fishInfo = XmlDatabase.GetInstance().GetFishInfo(System.Convert.ToInt32(recvinfo.ID));
		
		fishInstance.transform.FindChild("Label_name").gameObject.GetComponent<UILabel>().text = fishInfo.m_sKName;   //name
		fishInstance.transform.FindChild("Label_cmnum").gameObject.GetComponent<UILabel>().text = recvinfo.height;     	//height
		// Point widgets start hidden in normal fish rows.
		fishInstance.transform.FindChild("Label_pointnum").gameObject.SetActive(false);								//point -초기 숨김
		fishInstance.transform.FindChild("Label_pointtext").gameObject.SetActive(false);								//pointtext -초기 숨김
		// The sprite name is built from rarity, e.g. rarity "3" gives "icon_star_s_3".
		fishInstance.transform.FindChild("Sprite (icon_star)").gameObject.GetComponent<UISprite>().spriteName = "icon_star_s_" + recvinfo.rarity;		//rarity																						
		fishInstance.transform.FindChild("Label_Supply_Value").gameObject.GetComponent<UILabel>().text = recvinfo.gold_per_hour;					//gold_per_hour
		
		// Grades "1" to "5" map to c, b, a, s and ss; any other value leaves the prefab's grade
		// sprite.
		switch(recvinfo.grade)		            //grade
		{
			case "1": 
				fishInstance.transform.FindChild("Sprite (grade)").gameObject.GetComponent<UISprite>().spriteName = "grade_c";
				break;
			case "2":
				fishInstance.transform.FindChild("Sprite (grade)").gameObject.GetComponent<UISprite>().spriteName = "grade_b";
				break;
			case "3":
				fishInstance.transform.FindChild("Sprite (grade)").gameObject.GetComponent<UISprite>().spriteName = "grade_a";
				break;
			case "4":
				fishInstance.transform.FindChild("Sprite (grade)").gameObject.GetComponent<UISprite>().spriteName = "grade_s";
				break;
			case "5":
				fishInstance.transform.FindChild("Sprite (grade)").gameObject.GetComponent<UISprite>().spriteName = "grade_ss";
				break;
		}
		
		
		
		// aquafishcom takes ID, seq and sell cost as ints, so all three strings must parse.
		fishInstance.AddComponent<aquafishcom>();		
		fishInstance.GetComponent<aquafishcom>().ID = System.Convert.ToInt32(recvinfo.ID);
		fishInstance.GetComponent<aquafishcom>().seq = System.Convert.ToInt32(recvinfo.seq);
		fishInstance.GetComponent<aquafishcom>().sell_cost = System.Convert.ToInt32(recvinfo.sell_cost);
		fishInstance.GetComponent<aquafishcom>().m_GoldPerHour = recvinfo.gold_per_hour;
		
		fishInstance.GetComponent<aquafishcom>().m_Height = recvinfo.height;
		
		fishInstance.transform.localPosition = new Vector3(0,0,0);
		fishInstance.transform.localScale = new Vector3(1,1,1);
	}
	
	//이벤트 어항 개별어항 설정하기
	public void AddEventFishInfoPrefab(string eventType, EventAquaFishList recvinfo)
	{            
		AquariumManager aquaMgr = GameObject.Find("AquaManager").GetComponent<AquariumManager>();
		
		// Event fish rows go under FishGrid too, not under a separate grid.
		GameObject missionfish = (GameObject)Instantiate(Resources.Load( "2D/Prefebs/Mission_aqua_fish" )); 
		missionfish.transform.parent = aquaMgr.FishGrid.transform;
		
		cFishInfo missionfishInfo = XmlDatabase.GetInstance().GetFishInfo(System.Convert.ToInt32(recvinfo.fish_id));
		// Event rows are named by the fish's static name, not by a name sent from the server.
		missionfish.name = missionfishInfo.m_sKName;
		missionfish.transform.FindChild("Label_name").gameObject.GetComponent<UILabel>().text = missionfishInfo.m_sKName;   //name
		// Unlike normal rows, the point value is shown here.
		missionfish.transform.FindChild("Label_pointnum").gameObject.GetComponent<UILabel>().text = recvinfo.point;		//point
		missionfish.transform.FindChild("Sprite (icon_star)").gameObject.GetComponent<UISprite>().spriteName = "icon_star_s_" + recvinfo.rarity;		//rarity
		
		switch(recvinfo.grade)		            //grade
		{
			case "1": 
				missionfish.transform.FindChild("Sprite (grade)").gameObject.GetComponent<UISprite>().spriteName = "grade_c";
				break;
			case "2": 
				missionfish.transform.FindChild("Sprite (grade)").gameObject.GetComponent<UISprite>().spriteName = "grade_b";
				break;
			case "3": 
				missionfish.transform.FindChild("Sprite (grade)").gameObject.GetComponent<UISprite>().spriteName = "grade_a";
				break;
			case "4": 
				missionfish.transform.FindChild("Sprite (grade)").gameObject.GetComponent<UISprite>().spriteName = "grade_s";
				break;
			case "5": 
				missionfish.transform.FindChild("Sprite (grade)").gameObject.GetComponent<UISprite>().spriteName = "grade_ss";
				break;
		}
		
		missionfish.AddComponent<aquafishcom>();				
		missionfish.GetComponent<aquafishcom>().ID = System.Convert.ToInt32(recvinfo.fish_id);
		// Only ID and seq (taken from fishing_seq) are set; sell cost and gold rate stay unset.
		missionfish.GetComponent<aquafishcom>().seq = System.Convert.ToInt32(recvinfo.fishing_seq);
		
		missionfish.transform.localPosition = new Vector3(0,0,0);
		missionfish.transform.localScale = new Vector3(1,1,1);
	}

	public void Add3DFish(string seq, int fishID, int addidx, string fishHeight)
	{
		// fishID is already an int, so this conversion keeps the value.
		int		convertFishID =  System.Convert.ToInt32(fishID);
		m_FishInfo = XmlDatabase.GetInstance().GetFishInfo(convertFishID);
		
		m_FishSeq = seq;
		m_AddIdx = addidx;
		// Parsed as float only for the field; the original string is what goes to the loader.
		m_FishHeight = System.Convert.ToSingle(fishHeight);
		
		//물고기 3D 밥먹을때의 여부를 판단하기위해서, 수족관인지를 판단해주는 변수 
		SharedObject2.GetInstance().g_IsAquarium = true;
		
		// Nothing is requested when m_IsAssetBundle is false; only the asset bundle path loads a
		// 3D fish here.
		if(SharedObject2.GetInstance().m_IsAssetBundle)
		{
			GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetAquaFishData(m_FishInfo.m_sFileName, m_FishSeq, fishHeight, m_FishInfo.m_iAquaPattern);
		}
	}

	public void AddEventAquaCollectGoal(string type, EventAquaCollectGoalList info, int idx)
	{
		GameObject     aquaCollectInstance = (GameObject)Instantiate(Resources.Load( "2D/Prefebs/aquarium_event_taget" ));
		
		AquariumManager  aquaMgr = GameObject.Find("AquaManager").GetComponent<AquariumManager>();
		
		// The goal's fish_id must be numeric to find the fish's static record.
		int fishIdx = System.Convert.ToInt32(info.fish_id);
		cFishInfo     fishInfo = XmlDatabase.GetInstance().GetFishInfo(fishIdx);
		
		// -from here 2013-08-06 수족관 퀘스트 레어도 텍스트 출력 
		string  strRareExp = fishInfo.liveStage; 
		// Logs the liveStage text of each goal.
		Debug.Log(strRareExp);		
		aquaCollectInstance.transform.Find("Label_LiveStage").gameObject.GetComponent<UILabel>().text = strRareExp;
		// -to here 2013-08-06 수족관 퀘스트 레어도 텍스트 출력 
		
		//점수 및 랭크 표시
		if(type == "F")
		{
			// For type "F", the shared point total goes to the friend label and the row to the
			// friend grid; any other type also fills the player's rank. The label is rewritten for
			// every goal row.
			GameObject.Find("AquaManager").GetComponent<AquariumManager>().FriendCurrAccumPoint.GetComponent<UILabel>().text = SharedObject2.GetInstance().curAccumPoint;		
			aquaCollectInstance.transform.parent = aquaMgr.EventFriendCollectGoalGrid.transform;
		}
		else
		{
			GameObject.Find("AquaManager").GetComponent<AquariumManager>().MyCurrAccumPoint.GetComponent<UILabel>().text = SharedObject2.GetInstance().curAccumPoint;
			GameObject.Find("AquaManager").GetComponent<AquariumManager>().EventMyRank.GetComponent<UILabel>().text = SharedObject2.GetInstance().EventAquaMyRank;		
			aquaCollectInstance.transform.parent = aquaMgr.EventMyCollectGoalGrid.transform;
		}
		
		// Reset after parenting so the row sits at the grid origin at unit scale.
		aquaCollectInstance.transform.localPosition = new Vector3(0,0,0);
		aquaCollectInstance.transform.localScale = new Vector3(1,1,1);
		
		aquaCollectInstance.transform.Find("Label_FishName").gameObject.GetComponent<UILabel>().text = fishInfo.m_sKName; 
		aquaCollectInstance.transform.Find("Label_colectnum").gameObject.GetComponent<UILabel>().text = info.fish_cnt; 
		// Label_maxnum is filled with the goal's height value, not with a count.
		aquaCollectInstance.transform.Find("Label_maxnum").gameObject.GetComponent<UILabel>().text = info.height; 
		aquaCollectInstance.transform.Find("Label_pointnumSS").gameObject.GetComponent<UILabel>().text = info.grade_ss; 
		aquaCollectInstance.transform.Find("Label_pointnumS").gameObject.GetComponent<UILabel>().text = info.grade_s; 
		aquaCollectInstance.transform.Find("Label_pointnumC").gameObject.GetComponent<UILabel>().text = info.grade_c; 
		aquaCollectInstance.transform.Find("Label_pointnumB").gameObject.GetComponent<UILabel>().text = info.grade_b; 
		aquaCollectInstance.transform.Find("Label_pointnumA").gameObject.GetComponent<UILabel>().text = info.grade_a; 
		
		
		//3D 등록은 여기서
		SharedObject2.GetInstance().MissionAquaGoalDummyList.Add(aquaCollectInstance);
		// The row, added to MissionAquaGoalDummyList just before, and this flag tell the 3D side
		// that goal fish are pending.
		SharedObject2.GetInstance().MissionAquaGoalFish = true;
		
		// Starts the "fish2param" coroutine with the model file, the goal index and fish_cnt as an
		// int, so fish_cnt must be numeric.
		GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().SetCoroutineFuntion("fish2param", fishInfo.m_sFileName, idx, System.Convert.ToInt32(info.fish_cnt));
	}	

	public void SetAquaFishByAssetBundle(GameObject AquaFish, int addIndex, string fishSeq, string fishHeight, string fishName, int aquaPatten)
	{
		// An empty wrapper carries aquafishcom and PathMove, while the loaded model becomes its
		// child, so pathing and model scale stay separate.
		GameObject 	aquaFishParnet = new GameObject();
		aquaFishParnet.AddComponent<aquafishcom>();
		aquaFishParnet.GetComponent<aquafishcom>().seq = System.Convert.ToInt32(fishSeq);
		aquaFishParnet.transform.parent = m_FishCrowd.transform;
		aquaFishParnet.transform.localScale = new Vector3(1, 1, 1);
		// A uniform scale comes from the fish's height through FishSizeTable.
		float sysSize = GameObject.Find("SceneManager").GetComponent<FishSizeTable>().GetFishAquaScale(System.Convert.ToSingle(fishHeight));
		
		AquaFish.transform.parent = aquaFishParnet.transform;
		AquaFish.transform.localPosition = new Vector3(0, 0, 0);
		AquaFish.transform.localScale = new Vector3(sysSize, sysSize, sysSize);
		// In both branches the model is turned 180 degrees about Y inside its wrapper.
		if(fishName == "f225_11_04")
		{
			AquaFish.transform.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));
		}
		else
		{
			AquaFish.transform.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));
		}
		// The wrapper is named by the fish name, which also picks the rotation branch above.
		aquaFishParnet.name = fishName;
		
		// 수족관 인트로 카메라 움직임 처리
		aquaFishParnet.AddComponent("PathMove");
		// PathMove is added by name and given the movement pattern and load index.
		PathMove getPath = (PathMove)aquaFishParnet.GetComponent("PathMove");
		getPath.FishID = aquaPatten;
		getPath.addID = addIndex;
		
		//카메라 움직임 처리
		getPath.pathcamera = GameObject.Find("PathCamera");
		
		Debug.Log("loading fish count : " + SharedObject2.GetInstance().AquaFishLoadingCount);
		// Completion is signalled when addIndex equals AquaFishLoadingCount + 1, e.g. a count of 4
		// triggers on the fish with index 5, whether or not the other fish have arrived; Update
		// then hides the loading ring.
		if(addIndex == SharedObject2.GetInstance().AquaFishLoadingCount+1)
		{
			SharedObject2.GetInstance().AquaFishTotalLoading = true;
		}	
	}
}
