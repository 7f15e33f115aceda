/*
 * Connects the game to LeGameSDKHelper through a scene-wide User component, and adds a serializer
 * that uses reflection to build JSON. Start subscribes handlers to ComeBack events. call_Login
 * opens the SDK login, whose completion runs callback_Login; that asks for a registration id, and
 * callback_RegistrationId then sends the login through Title.SendLogin with device details. Friend
 * data flows from callback_GetFriendList into m_FriendList and SharedObject2, pictures are cached
 * in the static friendImages, and invite rewards are requested, received and built into UI items
 * one at a time. Purchases pass from call_IapCharge to callback_IapCharge through m_PurchaseID,
 * and JSONReflector turns an object's public instance properties into a JSONObjectCollection.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using JSONSharp;
using JSONSharp.Values;
using JSONSharp.Collections;
using System.Reflection;


// 유저(계정) 정보를 가지고 있는 클래스

public class User : MonoBehaviour {

	/// <summary>
	/// Cached singleton behind m_Instance, filled lazily on first access.
	/// </summary>
	static User instance;
	const string APP_ID = "YOUR_APP_ID";
	/// <summary>
	/// Replaced by the id given to callback_RegistrationId and read back through
	/// GetPhoneRegistrationId.
	/// </summary>
	string				strPhoneRegistrationId = "12345678";
	/// <summary>
	/// Only appended to by callback_GetFriendList; nothing in this class clears it, so a second
	/// friend-list callback adds its entries after the first.
	/// </summary>
	List<FacebookFriendData> m_FriendList = new List<FacebookFriendData>();
	
	/// <summary>
	/// Set from the SDK user in callback_Login and decides whether the invited-friend list is
	/// requested.
	/// </summary>
	bool isFacebook = false;
	
	//fb friend image 
	static Dictionary<string, Texture> friendImages = new Dictionary<string, Texture>();
	
	public GameObject m_InviteRewardObjParent = null;
	public GameObject m_FriendLoadingLeftObj = null;

	/// <summary>
	/// Queue of rewards waiting to be drawn: RecvFriendInviteRewardList appends to it and
	/// SetKakaoInviteRewardData consumes it from the front.
	/// </summary>
	public List<TwInviteRewardData> m_InviteRewardList = new List<TwInviteRewardData>();
	
	/// <summary>
	/// Prefab loaded in RecvFriendInviteRewardList; SetKakaoInviteRewardData instantiates it, so it
	/// has to be loaded first.
	/// </summary>
	GameObject		m_InviteRewardObj = null;
	
	public ComeBack m_ComeBack = null;
	/// <summary>
	/// Lets callback_IapCharge, which only receives status and message, know which product
	/// call_IapCharge started.
	/// </summary>
	private string m_PurchaseID = null;


	public static User m_Instance
	{
		get{
			// Unity's bool conversion treats a destroyed component as false, so a destroyed
			// instance is looked up again.
			if(!instance)
			{
				instance = GameObject.Find("SceneManager").GetComponent(typeof( User )) as User;
				
				// When SceneManager has no User component, a standalone object is created and kept
				// across scene loads.
				if (!instance)
				{            
					GameObject obj = new GameObject("User");
					instance = obj.AddComponent(typeof ( User )) as User;	
					DontDestroyOnLoad(instance);
				}	
			}
		
			return instance;
		}
	}
	
	public List<FacebookFriendData> GetKakaoGameFriendList()
	{
		return m_FriendList;
	}

	//친구리스트리턴
	public List<FacebookFriendData> GetKakaoFriendList()
	{
		return m_FriendList;
	}
	
	
	public FacebookFriendData GetFriendData(string account_id)
	{
		// Nullable so that "not found" is distinct; if no friend has account_id, friend stays null
		// and .Value throws InvalidOperationException.
		FacebookFriendData? friend = null;
		
		foreach( FacebookFriendData user in m_FriendList )
		{
			if( user.m_UserID == account_id)
			{
				friend = user;
				break;
			}
		}

		return friend.Value;
	}
	
	public Texture GetProfileImage( string id )
	{
		Texture texture = new Texture();

		// TryGetValue overwrites texture; an id that FriendsImageAllLoad has not cached yet gives
		// null.
		if( friendImages.TryGetValue(id,out texture) )
		{
	
			return texture;	
		}
		else
		{
			return null;		
		}
	}

	void OnApplicationQuit()
	{
		Logout();
	}
	
	void Start ()
	{
		// Handlers are wired once here, so an SDK result raised before Start runs reaches none of
		// them.
		m_ComeBack = GameObject.Find("ComeBackObj").GetComponent<ComeBack>();
		m_ComeBack.loginFinishEvent += new ComeBack.loginFinishDelegate( callback_Login );
		m_ComeBack.GetRegistrationIdEvent += new ComeBack.getRegistrationIdDelegate( callback_RegistrationId );
		m_ComeBack.GetFBFriendListEvent += new ComeBack.getFriendListDelegate( callback_GetFriendList );
		m_ComeBack.GetRewardEvent += new ComeBack.getRewardDelegate( callback_FriendInviteReward );
		m_ComeBack.SendFBInviteEvent += new ComeBack.sendFBInviteDelegate( callback_SendFBInvite );
		m_ComeBack.payFinishEvent += new ComeBack.payFinishDelegate( callback_IapCharge );
		PacketSender packetsender_ = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		packetsender_.SendServerProperty();
	}
	

	public void Logout ()
	{
		LeGameSDKHelper.Instance.Logout();
	}
	public void call_Login ()
	{
		// 유니티 호출 함수입니다.
		if( Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer )
		{
			// Only mobile players go through the SDK; Init with APP_ID runs before LoginUI, and
			// the result returns through loginFinishEvent to callback_Login.
			LeGameSDKHelper.Instance.Init(APP_ID, LeGameSDKHelper.Instance.TRADITIONAL_CHINESE);
			LeGameSDKHelper.Instance.LoginUI();
		}
		else
		{
			// Other platforms skip the SDK and log in at once with fixed device values and the
			// stored AccountID.
			Title title_ = (Title)GameObject.Find("Title").GetComponent( "Title" );
			title_.SendLogin(SharedObject2.GetInstance().AccountID, "temp-123", "PCstore", "123123123", "PC", "1.0");	
		}
	}
	
	
	//콜백함수.
	void callback_Login( )
	{
		Debug.Log(ComeBack.RESULT_MESSAGE);
		
		//로그인이 성공하면,.....
		isFacebook = LeGameSDKHelper.Instance.User.IsFacebook;
		// Only a session flagged IsFacebook asks for invited friends; the list comes back through
		// callback_GetFriendList.
		if (isFacebook == true)
		{
			LeGameSDKHelper.Instance.getFriendList(LeGameSDKHelper.Instance.GET_INVITED_FRIENDS);
		}
		//다음 작업은 registrationId 를 받아서 로그인 통신을 하려고 합니다.
		LeGameSDKHelper.Instance.getRegistrationId();
		
		//After callback_RegistrationId ( in Android )
	}
	
	void callback_RegistrationId( string id )
	{
		// Stored first, so that GetPhoneRegistrationId, called below through the singleton,
		// returns this id.
		strPhoneRegistrationId = id;
		Title title_ = (Title)GameObject.Find("Title").GetComponent( "Title" );

		string szAccountNum = LeGameSDKHelper.Instance.User.UserID.ToString();
		string szPhoneRegistrationId = string.Empty;
		string szPhoneModel = string.Empty;
		string szVersion = string.Empty;

		// Set before branching because every SendLogin call below reads AccountID from
		// SharedObject2.
		SharedObject2.GetInstance().AccountID = szAccountNum;

		// 서버로 Register Id를 보내기 위해서 데이터를 수집한다.
		if( Application.platform == RuntimePlatform.Android )
		{
			szPhoneRegistrationId = m_Instance.GetPhoneRegistrationId();
			// Android gets the model and OS version from AndroidComBase on the UnityCom object.
			szPhoneModel = GameObject.Find("UnityCom").GetComponent<AndroidComBase>().GetPhoneModel();
			szVersion = GameObject.Find("UnityCom").GetComponent<AndroidComBase>().GetPhoneDeviceVersion();

			//일반 안드로이드 기기.

			Debug.Log("Account userId = "+SharedObject2.GetInstance().AccountID);
			Debug.Log("Device = "+szPhoneModel);
			Debug.Log("IdentificationNumber = "+szPhoneRegistrationId);
			Debug.Log("osVer = "+szVersion);
			title_.SendLogin(SharedObject2.GetInstance().AccountID, szPhoneModel, GLOBAL.strMarketType, szPhoneRegistrationId, "android", szVersion);
		}

		else if( Application.platform == RuntimePlatform.IPhonePlayer )
		{
			szPhoneRegistrationId = m_Instance.GetPhoneRegistrationId();
			// Commas are stripped from the model and the "iPhone OS " prefix from the OS string,
			// so "iPhone OS 7.0" becomes "7.0".
			szPhoneModel = SystemInfo.deviceModel.Replace(",",string.Empty);
			szVersion = SystemInfo.operatingSystem.Replace( "iPhone OS ",string.Empty);
	
			Debug.Log("userId = "+SharedObject2.GetInstance().AccountID);
			Debug.Log("Device = "+szPhoneModel);
			Debug.Log("IdentificationNumber = "+szPhoneRegistrationId);
			Debug.Log("osVer = "+szVersion);
			title_.SendLogin(SharedObject2.GetInstance().AccountID, szPhoneModel, GLOBAL.strMarketType, szPhoneRegistrationId, "ios", szVersion);
		}
		else
		{
			// Same fixed values as the non-mobile branch of call_Login.
			title_.SendLogin(SharedObject2.GetInstance().AccountID, "temp-123", "PCstore", "123123123", "PC", "1.0");	
		}
	}
	
	//친구리스트를 받았을때 호출
	void callback_GetFriendList( string[] idList, string[] nameList, string[] pictureList )
	{
		FacebookFriendData userData = new FacebookFriendData();
		
		// nameList and pictureList are indexed by idList's positions, so both must be at least as
		// long as idList.
		for( int i = 0; i < idList.Length; i ++ )
		{
			// userData is a struct reused on every pass; Add stores a copy, so each entry keeps
			// its own fields.
			userData.m_UserID = idList[i];
			userData.m_NickName = nameList[i];
			userData.m_ProfileImageUrl = pictureList[i];
			SharedObject2 sO2ins = SharedObject2.GetInstance();
			// Ids are joined with a trailing separator: ids "a" and "b" append "a|b|" to whatever
			// the string already held.
			sO2ins.g_KakaoFriendString = sO2ins.g_KakaoFriendString + userData.m_UserID + "|";
			Debug.Log(i+"  >>>>>>> "+userData.m_UserID+" + "+userData.m_NickName+" + "+userData.m_ProfileImageUrl);
			m_FriendList.Add(userData);
		}
	}
	
	
	//InviteFriends 유니티 호출함수
	public void call_FBInviteFriends( )
	{
		// Not a friend's invite (KakaoFriendData): its answer is left unhandled.
		SharedObject2.GetInstance().g_KakaoFriendData = null;
		// The SDK's answer arrives through SendFBInviteEvent at callback_SendFBInvite.
		LeGameSDKHelper.Instance.Invite();
	}
	
	// msg : {"status":"1" 보냄 | 그 외 실패, "message":..} -> SecedeGame 이 친구 한 명의 초대를 기록하고 센다
	public void callback_SendFBInvite( string msg)
	{
		if( SharedObject2.GetInstance().g_KakaoFriendData == null )
			return;
		JsonData result = JsonMapper.ToObject( msg );
		// SecedeGame is found by type when the reply arrives, so one must be in the scene at that
		// moment.
		SecedeGame secede = (SecedeGame)FindObjectOfType( typeof( SecedeGame ) );
		if( result["status"].ToString() == "1" )
			secede.SendInviteImageMessageComplete();
		else
			secede.SendInviteImageMessageError( result["status"].ToString(), result["message"].ToString() );
	}
	
	// 친구 초대 보상 받음
	void callback_FriendInviteReward( string rewardNo )
	{
		// The reward number is passed on unchanged as reward_no.
		SendTwFriendInviteRewardRequest( rewardNo );
	}
	
	//친구 이미지 를 전부 다운로드 하는 함수[캐릭터 제외 - 친구목록]
	public void FriendsImageAllLoad()
	{
		foreach( FacebookFriendData user in m_FriendList )
		{
			string id = user.m_UserID;
			
			// Ids already cached are skipped, so repeated calls only fetch pictures not yet
			// stored.
			if( !friendImages.ContainsKey( id ) )
			{
				//프로필
				LoadPictureURL(user.m_ProfileImageUrl, delegate(Texture pictureTexture)
				{
					// A null texture is not cached, so a later call tries that id again.
					if( pictureTexture != null )
						friendImages.Add(id, pictureTexture);			
				});		
			}
		}
	}
	
	public void call_IapCharge( string purchase_id )
	{
		Debug.Log("@@@@@@User::call_IapCharge@@@@@@@ purchaseId: "+purchase_id+ " serverId: 1"+" roleId: "+SharedObject2.GetInstance().AccountID +" @@@@@@@@@@@@@@@@");
		// The server id is fixed to "1" and the AccountID is passed as the role id; the result
		// comes back at callback_IapCharge.
		LeGameSDKHelper.Instance.Charge(purchase_id, "1", SharedObject2.GetInstance().AccountID);
		
		m_PurchaseID = purchase_id;
	}
	
	void callback_IapCharge( string status, string message )
	{
		// Reset on every result, whether or not the purchase succeeded.
		SharedObject2.GetInstance().IsOneTouch = false;	
		Debug.Log(ComeBack.RESULT_MESSAGE);
		Debug.Log("@@@@@User::callback_IapCharge@@@@@@@@ status: "+status+" message: "+message+"@@@@@@@@@@@@@@@@");
		
		// "1" is success; "0" shows nothing, and any other status shows the failure popup below.
		if( status == "1" )
		{
			string tempId = m_PurchaseID;
			Debug.Log("purchase_done : " + tempId );
			int iType = 0;
			string strInGameProductId = string.Empty;
			double dAmount = 0;
			int nNum = 0;
			// 게임아이템일 땐 \을 적어주고 숫자를 적으면 됨
			switch( GLOBAL.strMarketType )
			{
			case "D":
				nNum = 5;
				break;
			case "G":
				nNum = 1;
				break;
			case "A":
				nNum = 2;
				break;
			default:
				nNum = 0;
				Debug.LogError( "Store ERROR");
				break;
			}
			
			CSVReader csv_ = new CSVReader();
			TextAsset ta_ = GLOBAL.GetBundleDocumentsData("Store_Mapping");
			csv_.parse( ta_, false );
			// Row 0 is skipped. With market "G", a row whose column 1 equals the purchase id and
			// whose column 0 holds "cash_3" turns tempId into "cash_3". With no match, tempId
			// keeps the store id.
			for( int i = 1; i < csv_.row ; i++ )
			{
				if( csv_.get_row_array(i)[nNum].Equals(tempId) )
				{
					Debug.LogWarning("ID -"+tempId );
					tempId = csv_.get_row_array(i)[0];
					break;
				}
			}
			

			
			// An id outside these cases leaves iType at 0, so nothing is marked sold out, but the
			// popup and refresh below still run.
			switch( tempId )
			{
			case "cash_1":
				iType = 1;
				strInGameProductId = "\\";
				dAmount = 2200.0f;
				break;
			case "cash_2":
				iType = 2;
				strInGameProductId = "\\";
				dAmount = 5500.0f;
				break;
			case "cash_3":
				iType = 3;
				strInGameProductId = "\\";
				dAmount = 11000.0f;
				break;
			case "cash_4":
				iType = 4;
				strInGameProductId = "\\";
				dAmount = 33000.0f;	
				break;
			case "cash_5":
				iType = 5;
				strInGameProductId = "\\";
				dAmount = 55000.0f;
				break;
			case "cash_6":
				iType = 6;
				strInGameProductId = "\\";
				dAmount = 110000.0f;
				break;
			case "fh_monster":
				iType = 7;
				strInGameProductId = "\\";
				dAmount = 22000.0f;
				break;
			case "fh_power":
				iType = 8;
				strInGameProductId = "\\";
				dAmount = 22000.0f;
				break;
			case "monthly_fh":
				iType = 9;
				strInGameProductId = "\\";
				dAmount = 5500.0f;
				break;
			}

			// Only fh_monster, fh_power and monthly_fh reach 7 or more. nowDirectBuyDir 1 marks
			// the left slot sold out, 2 the right, and any other value neither.
			if( iType >= 7 )
			{
				CharacterInfoEx characterinfo_ = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>();
				
				if( characterinfo_.nowDirectBuyDir == 1 )
				{
					characterinfo_.leftSoldOut = true;
				}
				else if( characterinfo_.nowDirectBuyDir == 2 )
				{
					characterinfo_.rightSoldOut = true;
				}
			}
			
			GlobalFunc.LocalLanguagePopup("130");
			
			PacketSender packetsender_ = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
			// Main-menu info is requested again so the purchase shows up in the game state.
			packetsender_.SendMainInfo( eScene.SCENE_MAIN_MENU );
		}
		else if( status != "0" )
		{
			GlobalFunc.LocalLanguagePopup("131");
		}
	}
	
	public string GetPhoneRegistrationId()
	{
		return strPhoneRegistrationId;
	}
	
	public void OpenURLWeb( string url )
	{
		GameObject.Find("UnityCom").GetComponent<AndroidComBase>().OpenWeb(url);
	}
		
	//Request Packet : 가이드 친구 초대 보상 요청
	private void SendTwFriendInviteRewardRequest( string rewardNo )
	{
		// Make the packet
	   Dictionary<JSONStringValue, JSONValue> ObjectValueList = new Dictionary<JSONStringValue, JSONValue>();  
	   // char_id is taken from GameDataObject's last played id at the moment of sending.
	   ObjectValueList.Add( new JSONStringValue("category"), new JSONStringValue("Fnd"));
	   ObjectValueList.Add( new JSONStringValue("req_id"), new JSONStringValue("tw_friend_invite_reward_request"));
	   ObjectValueList.Add( new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID));
	   ObjectValueList.Add( new JSONStringValue("reward_no"), new JSONStringValue(rewardNo));
	   
	   JSONObjectCollection tutorialPacket = new JSONObjectCollection(ObjectValueList);
	   string SendingPacket = tutorialPacket.ToString();
	   
	   // Send
	   NetworkManager.GetInstance().SendPacket( SendingPacket );
	   //Send 리스트에 추가
	   PacketData newPacket;
		// The same JSON text that was sent is kept in m_SendPacketList, tagged with its req_id and
		// m_IsPackSend true.
		newPacket.m_PackData = SendingPacket;
		newPacket.m_ReqID = "tw_friend_invite_reward_request";
		newPacket.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(newPacket);
	}

	//Request Packet : 가이드 친구 초대 보상 정보
	public void SendFriendInviteRewardList()
	{
		// Make the packet
	   Dictionary<JSONStringValue, JSONValue> ObjectValueList = new Dictionary<JSONStringValue, JSONValue>();  
	   // Same packet shape as SendTwFriendInviteRewardRequest, minus reward_no.
	   ObjectValueList.Add( new JSONStringValue("category"), new JSONStringValue("Fnd"));
	   ObjectValueList.Add( new JSONStringValue("req_id"), new JSONStringValue("tw_friend_invite_reward_list"));
	   ObjectValueList.Add( new JSONStringValue("char_id"), new JSONStringValue(GameDataObject.GetInstance().m_sLastPlayID));
	   
	   JSONObjectCollection tutorialPacket = new JSONObjectCollection(ObjectValueList);
	   string SendingPacket = tutorialPacket.ToString();
	   
	   // Send
	   NetworkManager.GetInstance().SendPacket( SendingPacket );
	   //Send 리스트에 추가
	   PacketData newPacket;
		newPacket.m_PackData = SendingPacket;
		newPacket.m_ReqID = "tw_friend_invite_reward_list";
		newPacket.m_IsPackSend = true;
		SharedObject2.GetInstance().m_SendPacketList.Add(newPacket);
	}
	
	public void RecvFriendInviteRewardList( string newPacket )
	{
		// Guest sessions drop the reply before it is parsed.
		if( SharedObject2.GetInstance().g_GuestLogin == true ) return;
		
		TwFriendInviteRewardListOK deserializeObj = JsonMapper.ToObject<TwFriendInviteRewardListOK>(newPacket);
		
		if( SharedObject2.GetInstance().g_GuestLogin == false )
		{
			// Exception
			if( GameObject.Find("FriendScene") == null ) return;
			
			// Without FriendScene or the UI root, the rewards are neither queued nor drawn.
			GameObject uiRoot_ = GameObject.Find("UI Root (2D)");	
			
			if( uiRoot_ )
			{
				m_InviteRewardObj = (GameObject)Resources.Load("2D/Prefebs/friends_cacao_reward");
				
				// The parent is taken from the KakaoFriendApp on the friends list tab, replacing
				// whatever value the field held.
				m_InviteRewardObjParent = uiRoot_.transform.FindChild("Camera/Anchor/Panel_friendslist/tap2").gameObject.GetComponent<KakaoFriendApp>().m_InviteRewardObjParent;
				
				int rewardCount = deserializeObj.invite_rewards.Count;
				for( int i=0; i<rewardCount; i++ )
				{
					TwInviteRewardData data_;
					data_.m_RewardName = deserializeObj.invite_rewards[i].reward_nm;
					data_.m_RewardNo = deserializeObj.invite_rewards[i].reward_no;
					data_.m_RewardDone = deserializeObj.invite_rewards[i].reward_done;
					data_.m_RewardType = deserializeObj.invite_rewards[i].reward_type;
					data_.m_RewardID = deserializeObj.invite_rewards[i].reward_id;
					data_.m_RewardQty = deserializeObj.invite_rewards[i].reward_qty;
					data_.m_RewardGrade = deserializeObj.invite_rewards[i].reward_grade;
					// Appended, so these rewards join any still queued.
					m_InviteRewardList.Add( data_ );
				}
				StartCoroutine( CreateKakaoInviteRewardItem() );
			}
		}
	}
	
	IEnumerator CreateKakaoInviteRewardItem()
	{
		// SetKakaoInviteRewardData draws the head item and starts a new
		// CreateKakaoInviteRewardItem itself, so the two recurse until the queue is empty.
		yield return StartCoroutine( SetKakaoInviteRewardData() );
		
		// The grid is only repositioned and reset once the queue is empty, because every item was
		// placed at the local origin.
		if( m_InviteRewardList.Count == 0 )
		{
			m_InviteRewardObjParent.GetComponent<UIGrid>().repositionNow = true;
			SharedObject2.GetInstance().ResetGrid( m_InviteRewardObjParent );
		}
	}
	
	IEnumerator SetKakaoInviteRewardData()
	{
		// This branch never yields. With three rewards, three nested rounds each draw element 0,
		// remove it and start the next round; the fourth round finds the list empty and yields
		// once.
		if( m_InviteRewardList.Count != 0 )
		{
			GameObject reward = (GameObject)Instantiate( m_InviteRewardObj );
			reward.transform.parent = m_InviteRewardObjParent.transform;
			reward.transform.localPosition = new Vector3( 0, 0, 0 );
			reward.transform.localScale = new Vector3(1,1,1);
			
			reward.transform.FindChild("Label_num").gameObject.SetActive(true);
			reward.transform.FindChild("Label_num").gameObject.GetComponent<UILabel>().text = m_InviteRewardList[0].m_RewardName;
			
			
			Debug.Log( "m_InviteRewardList[ 0 ].m_RewardType = " + m_InviteRewardList[0].m_RewardType);
			Debug.Log( "m_InviteRewardList[ 0 ].m_RewardType = " + m_InviteRewardList[0].m_RewardID);
			switch(m_InviteRewardList[0].m_RewardType)
			{
				case "gold":
					// gold and cash use fixed icon names, while coupon, item and supply use
					// m_RewardID. item and supply also show the item name and a grade frame. Any
					// other type leaves Label_item untouched.
					reward.transform.FindChild("Label_item").gameObject.GetComponent<UILabel>().text = "Gold x " + m_InviteRewardList[0].m_RewardQty;
					GlobalFunc.SetIcon( reward, "Gold", m_InviteRewardList[0].m_RewardQty);
					break;
				case "cash":
					reward.transform.FindChild("Label_item").gameObject.GetComponent<UILabel>().text = "Cash x " + m_InviteRewardList[0].m_RewardQty;
					GlobalFunc.SetIcon( reward, "Cash", m_InviteRewardList[0].m_RewardQty);
					break;
				case "coupon":
					reward.transform.FindChild("Label_item").gameObject.GetComponent<UILabel>().text = "Coupon x " + m_InviteRewardList[0].m_RewardQty;
					GlobalFunc.SetIcon( reward, m_InviteRewardList[0].m_RewardID, m_InviteRewardList[0].m_RewardQty);
					break;
				case "item":
					GlobalFunc.SetIcon( reward, m_InviteRewardList[0].m_RewardID, m_InviteRewardList[0].m_RewardQty);
					reward.transform.FindChild("Label_item").gameObject.GetComponent<UILabel>().text = GlobalFunc.GetItemNameByItemID(m_InviteRewardList[0].m_RewardID);
					reward.transform.FindChild("Sprite (itembox_normal)").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(m_InviteRewardList[0].m_RewardGrade);
					break;
				case "supply":
					GlobalFunc.SetIcon( reward, m_InviteRewardList[0].m_RewardID, m_InviteRewardList[0].m_RewardQty);
					reward.transform.FindChild("Label_item").gameObject.GetComponent<UILabel>().text = GlobalFunc.GetItemNameByItemID(m_InviteRewardList[0].m_RewardID);
					reward.transform.FindChild("Sprite (itembox_normal)").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade(m_InviteRewardList[0].m_RewardGrade);
					break;
			}
			
			// Only "Y" shows the completion sprite; any other value hides it.
			if(m_InviteRewardList[ 0 ].m_RewardDone == "Y")
			{
				reward.transform.FindChild("Sprite_Comp").gameObject.SetActive(true);
			}
			else
			{
				reward.transform.FindChild("Sprite_Comp").gameObject.SetActive(false);
			}
			
			// Removing the head moves the chain forward; the next round then draws what was
			// element 1.
			m_InviteRewardList.Remove( m_InviteRewardList[0] );
			
			StartCoroutine( CreateKakaoInviteRewardItem() );
		}
		else
		{
			yield return null;
		}
	}
	
	
	
	private delegate void LoadPictureCallback( Texture texture );

	private void LoadPictureURL( string url, LoadPictureCallback callback )
	{
		StartCoroutine( LoadPictureEnumerator( url, callback ) );
	}
	
	//지정된 URL 로부터 이미지를 받아오는 코루틴 [캐릭터 제외 - 친구목록]
	IEnumerator LoadPictureEnumerator( string url, LoadPictureCallback callback)
	{
		WWW www = new WWW( url );
		yield return www;
		callback( www.texture );

	}
}




namespace JSONSharp
{
	/// <summary>
	///		<para>Converts any object to JSON via Reflection</para> 
	/// </summary>
	public class JSONReflector : JSONValue
	{
		#region fields

		/// <summary>
		/// Built once in the constructor and used by ToString and PrettyPrint, so later changes to
		/// the source object do not show in the output.
		/// </summary>
		private JSONObjectCollection _jsonObjectCollection;

		#endregion fields

		public JSONReflector(object objValue)
		{
			Dictionary<JSONStringValue, JSONValue> properties = new Dictionary<JSONStringValue, JSONValue>();

			// Use Reflection
			Type type = objValue.GetType();

			// Serialize all of object properties.
			PropertyInfo[] pis = type.GetProperties(BindingFlags.Instance|BindingFlags.Public);
			// Each public instance property becomes a key by its name. Values that GetJSONValue
			// returns as null, whether null or of an unhandled type, leave the property out.
			foreach (PropertyInfo pi in pis)
			{
				JSONStringValue propertyName = new JSONStringValue(pi.Name);
				JSONValue propertyValue = GetJSONValue(pi.GetValue(objValue, null));
				if (propertyValue != null)
					properties.Add(propertyName, propertyValue);
			}

			// Serialize
			_jsonObjectCollection = new JSONObjectCollection(properties);
		}

		/// <summary>
		///		<para>Serializes any object into a JSONValue type.</para>
		/// </summary>
		/// <param name="objValue">(in) object</param>
		private JSONValue GetJSONValue(object objValue)
		{
			// A null result tells the constructor to skip the property.
			if (objValue == null)
				return null;

			Type type = objValue.GetType();

			JSONValue jsonValue = null;

			// Types are compared exactly, so long, short or nested objects match nothing and yield
			// null.
			if (type == typeof(Int32))
			{
				jsonValue = new JSONNumberValue(Convert.ToInt32(objValue));
			}
			else if (type == typeof(float))
			{
				// Floats use the E-format constructor, so 1.5f becomes "1.500000E+000", while the
				// int 42 becomes "42".
				jsonValue = new JSONNumberValue(Convert.ToSingle(objValue));
			}
			else if (type == typeof(double))
			{
				jsonValue = new JSONNumberValue(Convert.ToDouble(objValue));
			}
			else if (type == typeof(decimal))
			{
				jsonValue = new JSONNumberValue(Convert.ToDecimal(objValue));
			}
			else if (type == typeof(Byte))
			{
				jsonValue = new JSONNumberValue(Convert.ToByte(objValue));
			}
			else if (type == typeof(string))
			{
				jsonValue = new JSONStringValue(Convert.ToString(objValue));
			}
			else if (type == typeof(bool))
			{
				jsonValue = new JSONBoolValue(Convert.ToBoolean(objValue));
			}
			else if (type.BaseType == typeof(Enum))
			{
				// save the enum name
				jsonValue = new JSONStringValue(Enum.GetName(type, objValue));
			}
			else if (type.IsArray)
			{
				// Elements are converted recursively; unlike properties, null results stay in the
				// list as null entries.
				List<JSONValue> list = new List<JSONValue>();
				Array objArray = (Array)objValue;
				for(int i=0; i< objArray.Length; i++)
				{
					JSONValue v = GetJSONValue(objArray.GetValue(i));
					list.Add(v);
				}
				
				jsonValue = new JSONArrayCollection(list);
			}
			
			// Any type not handled above returns null here.
			return jsonValue;
		}

		#region implemented abstract members of JSONValue

		public override string ToString()
		{
			return _jsonObjectCollection.ToString();
		}

		public override string PrettyPrint()
		{
			return _jsonObjectCollection.PrettyPrint();
		}

		#endregion implemented abstract members of JSONValue
	}
}
