/*
 * Builds the invite screen's two scrolling grids, friend rows to invite and invite-reward rows,
 * one row per coroutine pass so the work spreads over frames. Public setters mostly raise flags;
 * Update turns each flag into a coroutine, which raises its flag again until its data runs out,
 * then repositions the grid and hides the loading indicator. Friend rows are built by index from
 * the game friend list in windows of 25, extended by DragFinished. Reward rows are taken from the
 * head of m_KakaoInviteRewardList.
 */
using UnityEngine;
using System.Collections;
using System;

public class KakaoFriendNoApp : MonoBehaviour {

	/// <summary>
	/// Filled by SetGameFriend; m_KakaoNoAppFriendCnt caches its Count, and rows are built from it
	/// by the index m_CreatIndex.
	/// </summary>
	private System.Collections.Generic.List<FacebookFriendData> m_KakaoNoAppFriendList;
	private int m_KakaoNoAppFriendCnt;
	private int m_KakaoCurCreateCnt;
	/// <summary>
	/// End of the current window: RefreshKakaoNoAppFriend stops after building the row at index
	/// m_CreateKakaoFriendBaseCnt - 1, and DragFinished moves this end forward.
	/// </summary>
	private int m_CreateKakaoFriendBaseCnt = 25;
	private int m_CreatIndex;
	
	private bool m_CreateFlage;
	private bool m_RewardItemFlage;
	private bool m_CreateRewardItemOnly;
	private bool m_RefreshKakaoFriendList;
	
	public GameObject m_FriendLoadingObj;
	public GameObject m_FriendLoadingLeftObj;
	public GameObject m_InviteObjParent;
	public GameObject m_InviteRewardObjParent;
	
	public GameObject m_CurrInviteCnt;
	
	private GameObject m_InviteObj;
	private GameObject m_InviteRewardObj;
	private GameObject m_InviteInstance;
	
	UIDraggablePanel m_DragPanel;

	public System.Collections.Generic.List<InviteKakaoListData> m_kakaoInviteList = new System.Collections.Generic.List<InviteKakaoListData>();
	public System.Collections.Generic.List<InviteRewardData> m_KakaoInviteRewardList = new System.Collections.Generic.List<InviteRewardData>();


	// Use this for initialization
	void Start () {
		m_InviteObj = (GameObject)Resources.Load( "2D/Prefebs/friends_friendlist_inviteCacao" );
		m_InviteRewardObj = (GameObject)Resources.Load( "2D/Prefebs/friends_cacao_reward" );
	
	}
	
	// Update is called once per frame
	void Update () {
		// Each flag is cleared right after its coroutine starts; the coroutine raises it again
		// after its first yield, so Update starts the next pass on a later frame until the work is
		// done.
		if( m_CreateFlage )
		{
			StartCoroutine(CreateKakaoNoAppFriend());
			m_CreateFlage = false;
		}

		if( m_RewardItemFlage )
		{
			StartCoroutine(CreateKakaoInviteRewardItem());
			m_RewardItemFlage = false;
		}

		if( m_RefreshKakaoFriendList )
		{
			StartCoroutine(RefreshKakaoNoAppFriend());
			m_RefreshKakaoFriendList = false;
		}
	}
	
	public string m_CurrentInviteCnt = string.Empty;
	public void SetCurInviteCnt( string inviteCnt )
	{
		m_CurrentInviteCnt = inviteCnt;
	}

	public int m_PageCnt = 1;

	void InitFriendList()
	{
		// 그리드 클리어
		m_DragPanel = m_InviteObjParent.transform.parent.gameObject.GetComponent<UIDraggablePanel>();

		// Destroy only takes effect at the end of the frame, so childCount and the child indices
		// stay fixed during this loop. Only reward rows are cleared here, not friend rows.
		for( int i = 0; i < m_InviteRewardObjParent.transform.childCount;++i )
		{
			Destroy(	m_InviteRewardObjParent.transform.GetChild(i).gameObject );
		}
		
		m_PageCnt = 1;
	}
	
	void DragFinished()
	{
		// A negative y offset means the content has been dragged past its bottom edge. This uses
		// m_DragPanel, which InitFriendList sets, so it needs SetDefaultSetting to have run first.
		Vector3 v = m_DragPanel.panel.CalculateConstrainOffset(m_DragPanel.bounds.min, m_DragPanel.bounds.max);
		
		if( v.y > 0 )
		{
			Debug.Log("Penal Up");			// 위로 스크롤
		}else if( v.y < 0 )				// 아래로 스크롤
		{
			Debug.Log("Penal Down");
			
			if( (m_CreatIndex+1) >= m_KakaoNoAppFriendCnt )
			{
				Debug.Log("m_KakaoNoAppFriendCnt = " + m_KakaoNoAppFriendCnt );
				Debug.Log("m_CreateKakaoFriendBaseCnt + 25 = " + (m_CreateKakaoFriendBaseCnt + 25) );
			
			}else{
				
				m_FriendLoadingObj.SetActive(true);			
				
				// Grows the window by 25, or to the total when that would reach it, and a tail of
				// 4 or fewer is folded in. For 57 friends: 25 becomes 50 with 7 left, then 57. For
				// 53: 25 becomes 50 with 3 left, so 53.
				if( (m_CreateKakaoFriendBaseCnt + 25) >= m_KakaoNoAppFriendCnt )
				{
					m_CreateKakaoFriendBaseCnt = m_KakaoNoAppFriendCnt;
				}else{
					
					m_CreateKakaoFriendBaseCnt += 25;
					
					int iCnt = m_KakaoNoAppFriendCnt - m_CreateKakaoFriendBaseCnt;
					if( iCnt <= 4 )
						m_CreateKakaoFriendBaseCnt = iCnt + m_CreateKakaoFriendBaseCnt;
				}
				
				// Update starts RefreshKakaoNoAppFriend, which builds the rows up to the new end.
				m_RefreshKakaoFriendList = true;
			}

		}

	}
	
	public void SetGameFriend()
	{
		m_KakaoNoAppFriendList = User.m_Instance.GetKakaoGameFriendList();
		m_KakaoNoAppFriendCnt = m_KakaoNoAppFriendList.Count;

		// With no friends, the loading indicators are not shown and no invite list packet is sent.
		if( m_KakaoNoAppFriendCnt <= 0 )
			return;

		m_FriendLoadingObj.SetActive(true);
		m_FriendLoadingLeftObj.SetActive(true);
		// Resets the paging window to the first 25 friends (fewer if there are fewer) and has
		// Update build that first page.
		m_CreatIndex = 0;
		m_CreateKakaoFriendBaseCnt = Math.Min( 25, m_KakaoNoAppFriendCnt );
		m_RefreshKakaoFriendList = true;

		
		//	초대 리스트 뿌려주는 패킷
		PacketSender packetSender = GameObject.Find( "SceneManager" ).transform.Find( "PacketSender" ).GetComponent<PacketSender>();
		packetSender.SendInviteKakaoList();
	}
	
	void OnClick()
	{
		User.m_Instance.call_FBInviteFriends();
	}
	
	public void SetInviteCount( string inviteCnt )
	{
		m_CurrInviteCnt.SetActive(true);
		m_CurrInviteCnt.GetComponent<UILabel>().text = inviteCnt;
	}
	
	public void SetDefaultSetting()
	{	
		InitFriendList();

		Debug.Log( "SharedObject2.GetInstance().g_InviteCount = " + SharedObject2.GetInstance().g_InviteCount );
		// Sets the count label text, but the object is hidden again below; SetInviteData shows it
		// later with m_CurrentInviteCnt.
		SetInviteCount( SharedObject2.GetInstance().g_InviteCount );
		
		GameObject.Find( "SceneManager_friendList" ).transform.FindChild( "Camera" ).gameObject.SetActive( true );
		m_CurrInviteCnt.SetActive(false);
		
		PacketSender packetSender = GameObject.Find( "SceneManager" ).transform.Find( "PacketSender" ).GetComponent<PacketSender>();
		packetSender.SendInviteKakaoList();


		// The iOS mask sprite is shown only when g_AppleReqYN is exactly "Y".
		if( SharedObject2.GetInstance().g_AppleReqYN == "Y" )
		{
			GameObject.Find("leftList_Invite_Cacao").transform.FindChild("Camera/Anchor - Center/Window Root/UIPanel (Window)/Sprite_IosMask").gameObject.SetActive(true);
		}
		else
		{
			GameObject.Find("leftList_Invite_Cacao").transform.FindChild("Camera/Anchor - Center/Window Root/UIPanel (Window)/Sprite_IosMask").gameObject.SetActive(false);
		}
	}
	
	public void SetInviteData ()
	{
		string test = CConvertKorean.KoreaHashTable ["97"].ToString();
		Debug.Log(test);
		// Both branches end by raising m_CreateFlage, which starts CreateKakaoNoAppFriend; that
		// coroutine builds reward rows. The loading indicators and the count label are shown only
		// when the user has Kakao friends.
		if( User.m_Instance.GetKakaoFriendList().Count <= 0 )
		{
			m_CreateFlage = true;
			Debug.Log("SetDefaultSetting3");
			return;
		}

		Debug.Log("SetDefaultSetting4");
		m_FriendLoadingObj.SetActive(true);
		m_FriendLoadingLeftObj.SetActive(true);
		
		m_CurrInviteCnt.SetActive(true);
		m_CurrInviteCnt.GetComponent<UILabel>().text = m_CurrentInviteCnt;
		
		Debug.Log( "m_KakaoNoAppFriendCnt = " + m_KakaoNoAppFriendCnt );
		
		m_CreateFlage = true;
	}

	IEnumerator CreateKakaoInviteRewardItem()
	{
		// The nested coroutine builds at most one row and removes it from the list, so the count
		// checked below already excludes it.
		yield return StartCoroutine(SetKakaoInviteRewardData());
		
		if( m_KakaoInviteRewardList.Count == 0 )
		{
			m_InviteRewardObjParent.GetComponent<UIGrid>().repositionNow = true;
			SharedObject2.GetInstance().ResetGrid( m_InviteRewardObjParent );
			
			m_FriendLoadingLeftObj.SetActive(false);
			
			m_RewardItemFlage = false;
		}else{
			m_RewardItemFlage = true;
		}
	}
	
	IEnumerator RefreshKakaoNoAppFriend()
	{
		// Builds the row at m_CreatIndex, then waits for its profile picture before deciding
		// whether to continue.
		yield return StartCoroutine(SetKakaoNoAppFriendData());
		yield return StartCoroutine(SetKakaoProfileImage());

		// Stops once the row at the window end has been built: with a window of 25, index 24 gives
		// 24 + 1 == 25. Otherwise the index advances and the coroutine runs again.
		if( (m_CreatIndex + 1) == m_CreateKakaoFriendBaseCnt || m_KakaoNoAppFriendCnt == 0 )
		{
			Debug.Log("Friend Create Done");
			
			m_RefreshKakaoFriendList = false;
			
			GameObject inviteObj = GameObject.Find("friendList_cacao_invite");
			
			// The grid is repositioned and the loading indicator hidden only while the invite
			// screen object exists.
			if( inviteObj )
			{
				Debug.Log("Child Cnt = " + m_InviteObjParent.transform.childCount );
				
				m_InviteObjParent.GetComponent<UIGrid>().repositionNow = true;
				
				m_FriendLoadingObj.SetActive(false);
			}
		}else{
			m_CreatIndex ++;
			m_RefreshKakaoFriendList = true;
		}
	}

	IEnumerator CreateKakaoNoAppFriend()
	{	
		yield return StartCoroutine(SetKakaoInviteRewardData());

		Debug.Log("m_KakaoCurCreateCnt = " + m_CreatIndex );

		// Raised again after the first yield, so it outlives Update clearing it and drives the
		// next pass; it is cleared below once the list is empty.
		m_CreateFlage = true;

		// 생성 완료
		if( m_KakaoInviteRewardList.Count == 0 )
		{
			Debug.Log("Friend Create Done");
			
			m_CreateFlage = false;
			
			GameObject inviteObj = GameObject.Find("friendList_cacao_invite");
			
			if( inviteObj )
			{
				Debug.Log("Child Cnt = " + m_InviteObjParent.transform.childCount );
				Debug.Log("m_CreatIndex = " + m_CreatIndex );

				m_InviteRewardObjParent.GetComponent<UIGrid>().repositionNow = true;
				SharedObject2.GetInstance().ResetGrid( m_InviteObjParent );
				SharedObject2.GetInstance().ResetGrid( m_InviteRewardObjParent );
				
				m_FriendLoadingObj.SetActive(false);
				m_FriendLoadingLeftObj.SetActive(false);
			}
		}
	}
	
	IEnumerator SetKakaoNoAppFriendData()
	{
		if( m_CreatIndex <= m_KakaoNoAppFriendCnt )
		{
			if( m_KakaoNoAppFriendCnt != 0 )
			{
				Debug.Log("SetKakaoNoAppFriendData1");
				
				GameObject inviteObj = GameObject.Find("friendList_cacao_invite");
				
				// When the invite screen object is absent, no row is built and m_InviteInstance
				// keeps pointing at the previous row.
				if( inviteObj )
				{
					m_InviteInstance = (GameObject)Instantiate(m_InviteObj);
					// Setting parent keeps the world transform, so local position and scale are
					// reset to put the row at the grid origin at unit scale before the grid
					// repositions it.
					m_InviteInstance.transform.parent = m_InviteObjParent.transform;
					
					m_InviteInstance.transform.localPosition = new Vector3(0f, 0f, 0f);
					m_InviteInstance.transform.localScale = new Vector3(1f, 1f, 1f);

					// The data component on the on-button carries the account ID and references to
					// both buttons.
					m_InviteInstance.transform.FindChild("Button_Invite_on").gameObject.AddComponent<KakaoFriendData>();
					m_InviteInstance.transform.FindChild("Button_Invite_on").gameObject.GetComponent<KakaoFriendData>().m_AccountID = m_KakaoNoAppFriendList[m_CreatIndex].m_UserID;
					m_InviteInstance.transform.FindChild("Button_Invite_on").gameObject.GetComponent<KakaoFriendData>().m_InviteOff = m_InviteInstance.transform.FindChild("Button_Invite_off").gameObject;
					m_InviteInstance.transform.FindChild("Button_Invite_on").gameObject.GetComponent<KakaoFriendData>().m_inviteOn = m_InviteInstance.transform.FindChild("Button_Invite_on").gameObject;
					
					// Only an explicit "N" shows the off button; an account with no entry in
					// m_kakaoInviteList gets null and is treated as invitable.
					if( GetInviteFlage( m_KakaoNoAppFriendList[m_CreatIndex].m_UserID ) == "N" )
					{
						m_InviteInstance.transform.FindChild("Button_Invite_on").gameObject.SetActive(false);
						m_InviteInstance.transform.FindChild("Button_Invite_off").gameObject.SetActive(true);
					}
					else{
						m_InviteInstance.transform.FindChild("Button_Invite_on").gameObject.SetActive(true);
						m_InviteInstance.transform.FindChild("Button_Invite_off").gameObject.SetActive(false);
					}
					
					Debug.Log("m_KakaoNoAppFriendList[ m_CreatIndex ].m_NickName = " + m_KakaoNoAppFriendList[ m_CreatIndex ].m_NickName );
					
					m_InviteInstance.transform.FindChild("Label_id").gameObject.GetComponent<UILabel>().text = m_KakaoNoAppFriendList[ m_CreatIndex ].m_NickName;
				}else{
					yield return null;
				}
			}else{
				yield break;
			}
		}
	}

	IEnumerator SetKakaoInviteRewardData()
	{
		// Always consumes the head of m_KakaoInviteRewardList; with an empty list it only waits
		// one frame.
		if( m_KakaoInviteRewardList.Count != 0 )
		{
			GameObject reward = (GameObject)Instantiate(m_InviteRewardObj );
			reward.transform.parent = m_InviteRewardObjParent.transform;
			reward.transform.localPosition = new Vector3(0f, 0f, 0f);
			reward.transform.localScale = new Vector3(1f, 1f, 1f);
			
			// An invite count of "0" hides the number label; any other value is shown with a
			// localized suffix from CConvertKorean.
			if( m_KakaoInviteRewardList[ 0 ].m_InviteCnt == "0" )
			{
				reward.transform.FindChild("Label_num").gameObject.SetActive(false);
			}else{
				reward.transform.FindChild("Label_num").gameObject.SetActive(true);
				reward.transform.FindChild("Label_num").gameObject.GetComponent<UILabel>().text = m_KakaoInviteRewardList[0].m_InviteCnt + CConvertKorean.KoreaHashTable ["97"].ToString();
			}
			
			Debug.Log("m_KakaoInviteRewardList[ 0 ].m_RewardType = " + m_KakaoInviteRewardList[0].m_RewardType );
			Debug.Log("m_KakaoInviteRewardList[ 0 ].m_RewardType = " + m_KakaoInviteRewardList[0].m_RewardID );
			
			// Gold and cash use fixed icon names; coupon, item and supply use the reward ID as the
			// icon. Item and supply also take their name from the item table and a grade frame.
			// Any other type leaves label and icon as in the prefab.
			switch( m_KakaoInviteRewardList[0].m_RewardType )
			{
			case "gold":
				reward.transform.FindChild("Label_item").gameObject.GetComponent<UILabel>().text = "Gold x " + m_KakaoInviteRewardList[0].m_RewardQty;
				GlobalFunc.SetIcon( reward, "Gold",  m_KakaoInviteRewardList[0].m_RewardQty );
				break;
				
			case "cash":
				reward.transform.FindChild("Label_item").gameObject.GetComponent<UILabel>().text = "Cash x " + m_KakaoInviteRewardList[0].m_RewardQty;
				GlobalFunc.SetIcon( reward, "Cash",  m_KakaoInviteRewardList[0].m_RewardQty );
				break;
				
			case "coupon":
				reward.transform.FindChild("Label_item").gameObject.GetComponent<UILabel>().text = "Coupon x " + m_KakaoInviteRewardList[0].m_RewardQty;
				GlobalFunc.SetIcon( reward, m_KakaoInviteRewardList[0].m_RewardID,  m_KakaoInviteRewardList[0].m_RewardQty );
				break;
				
			case "item":
				GlobalFunc.SetIcon( reward, m_KakaoInviteRewardList[0].m_RewardID,  m_KakaoInviteRewardList[0].m_RewardQty );
				reward.transform.FindChild("Label_item").gameObject.GetComponent<UILabel>().text = GlobalFunc.GetItemNameByItemID( m_KakaoInviteRewardList[0].m_RewardID );
				reward.transform.FindChild("Sprite (itembox_normal)").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade( m_KakaoInviteRewardList[0].m_RewardGrade);
				break;
			case "supply":
				GlobalFunc.SetIcon( reward, m_KakaoInviteRewardList[0].m_RewardID,  m_KakaoInviteRewardList[0].m_RewardQty );
				reward.transform.FindChild("Label_item").gameObject.GetComponent<UILabel>().text = GlobalFunc.GetItemNameByItemID( m_KakaoInviteRewardList[0].m_RewardID );
				reward.transform.FindChild("Sprite (itembox_normal)").gameObject.GetComponent<UISprite>().spriteName = GlobalFunc.GetGradeIconByGrade( m_KakaoInviteRewardList[0].m_RewardGrade);
				break;
			}
			
			if( m_KakaoInviteRewardList[0].m_RewardDone == "Y" )
			{
				reward.transform.FindChild("Sprite_Comp").gameObject.SetActive(true);
			}else{
				reward.transform.FindChild("Sprite_Comp").gameObject.SetActive(false);
			}
			
			m_KakaoInviteRewardList.Remove( m_KakaoInviteRewardList[ 0 ] );
			
		}else{
			yield return null;
		}
	}
	
	public void	SetRewardItemFlage( bool flage, string currentInviteCnt )
	{
		// Clears the existing reward rows and raises m_RewardItemFlage so Update rebuilds them
		// from m_KakaoInviteRewardList; with flage false this method starts no rebuild.
		m_FriendLoadingLeftObj.SetActive(true);
		
		for( int i = 0; i < m_InviteRewardObjParent.transform.childCount;++i )
		{
			Destroy(	m_InviteRewardObjParent.transform.GetChild(i).gameObject );
		}
		
		m_RewardItemFlage = flage;
		m_CreateRewardItemOnly = true;
		
		m_CurrInviteCnt.GetComponent<UILabel>().text = currentInviteCnt;
	}
	
	IEnumerator SetKakaoProfileImage()
	{
		if( m_KakaoNoAppFriendCnt != 0 )
		{
			string url = m_KakaoNoAppFriendList[m_CreatIndex].m_ProfileImageUrl;
			Debug.Log("url = " + url);

			// Rows with a null or empty URL keep the prefab's texture.
			if( url != null && url != string.Empty )
			{
				WWW www = new WWW(url);	
				yield return www;
				// The material is copied before the texture is set so each row has its own;
				// setting mainTexture on a shared material would change every row using it.
				Material tempMaterial = new Material( m_InviteInstance.transform.FindChild("Sprite (bg_itembox)").gameObject.GetComponent<UITexture>().material );
				m_InviteInstance.transform.FindChild("Sprite (bg_itembox)").gameObject.GetComponent<UITexture>().material = tempMaterial;
				m_InviteInstance.transform.FindChild("Sprite (bg_itembox)").gameObject.GetComponent<UITexture>().material.mainTexture = www.texture;
			}else{
				yield break;
			}
		}
	}
	
	/// <summary>
	/// Returns the first matching entry's m_EnableInviteYN, or null when the account is not listed.
	/// </summary>
	string GetInviteFlage( string accountID )
	{
		foreach( InviteKakaoListData userData in m_kakaoInviteList )
		{
			if( userData.m_FriendAccount == accountID )
			{
				return userData.m_EnableInviteYN;
			}
		}
		
		return null;
	}

}
