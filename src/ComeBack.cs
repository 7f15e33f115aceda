/*
 * Turns the SDK's result messages, each arriving as one string at a named handler, into C# events.
 * Every handler first stores the raw string in RESULT_MESSAGE and then raises its event only when
 * something is subscribed. The friend list and payment handlers parse the string as JSON with
 * LitJson before raising their events.
 */
using UnityEngine;
using LitJson;

// "ComeBackObj" 에 붙어서 SDK 가 보내는 결과 메시지를 받아 이벤트로 알려주는 클래스
public class ComeBack : MonoBehaviour
{
	// SDK 가 마지막으로 보낸 결과 메시지
	public static string RESULT_MESSAGE = string.Empty;

	public delegate void loginFinishDelegate();
	public delegate void getRegistrationIdDelegate( string id );
	public delegate void getFriendListDelegate( string[] idList, string[] nameList, string[] pictureList );
	public delegate void getRewardDelegate( string rewardNo );
	public delegate void sendFBInviteDelegate( string msg );
	public delegate void payFinishDelegate( string status, string message );

	public event loginFinishDelegate loginFinishEvent;
	public event getRegistrationIdDelegate GetRegistrationIdEvent;
	public event getFriendListDelegate GetFBFriendListEvent;
	public event getRewardDelegate GetRewardEvent;
	public event sendFBInviteDelegate SendFBInviteEvent;
	public event payFinishDelegate payFinishEvent;

	void OnLoginFinish( string msg )
	{
		RESULT_MESSAGE = msg;
		if( loginFinishEvent != null )
			loginFinishEvent();
	}

	void OnGetRegistrationId( string id )
	{
		RESULT_MESSAGE = id;
		if( GetRegistrationIdEvent != null )
			GetRegistrationIdEvent( id );
	}

	// msg : [{"id":..,"name":..,"picture":..}, ...]
	void OnGetFriendList( string msg )
	{
		RESULT_MESSAGE = msg;
		// An input of "[]" gives three empty arrays and the event still fires. One entry
		// {"id":"7","name":"A","picture":"p"} gives three index-aligned arrays of length one,
		// holding "7", "A" and "p".
		JsonData list = JsonMapper.ToObject( msg );
		string[] idList = new string[list.Count];
		string[] nameList = new string[list.Count];
		string[] pictureList = new string[list.Count];
		for( int i = 0; i < list.Count; i++ )
		{
			idList[i] = list[i]["id"].ToString();
			nameList[i] = list[i]["name"].ToString();
			pictureList[i] = list[i]["picture"].ToString();
		}
		if( GetFBFriendListEvent != null )
			GetFBFriendListEvent( idList, nameList, pictureList );
	}

	void OnGetReward( string rewardNo )
	{
		RESULT_MESSAGE = rewardNo;
		if( GetRewardEvent != null )
			GetRewardEvent( rewardNo );
	}

	void OnSendFBInvite( string msg )
	{
		RESULT_MESSAGE = msg;
		if( SendFBInviteEvent != null )
			SendFBInviteEvent( msg );
	}

	// msg : {"status":"1" 성공 | "0" 취소 | 그 외 실패, "message":..}
	void OnPayFinish( string msg )
	{
		RESULT_MESSAGE = msg;
		// Both fields are passed on in their string form; this handler does not interpret the
		// status.
		JsonData result = JsonMapper.ToObject( msg );
		if( payFinishEvent != null )
			payFinishEvent( result["status"].ToString(), result["message"].ToString() );
	}
}
