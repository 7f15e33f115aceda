/*
 * Holds inspector-assigned references to notification count objects and aquarium-full indicators;
 * it has no behaviour of its own.
 */
using UnityEngine;

public class NotiCount : MonoBehaviour {
	
	public GameObject		unreadcount;	//다이얼로그	

	public GameObject		questcount;		//퀘스트

	public GameObject  		friendReqcount;	//친구요청

	public GameObject		AquaFishfull;
	public GameObject		AquaGoldFull;
}
