/*
 * Swims a fish along iTweenPath paths that are children of pathcamera. Start picks a path that is
 * not yet in AquariumManager.pathlist, places the fish at that path's start marker, and tweens it
 * to node 0. Each tween ends in onCompleteiTween, which starts the next tween. That makes an
 * endless chain: node by node along a path, then a turn, then a random new path.
 */
using UnityEngine;

public class PathMove : MonoBehaviour
{
	public GameObject pathcamera;
	
	
	public int FishID;
	public int addID;
	
	int index = 1;
	public int PathID;
	
	public float Speed = 0.12f;
	public float looktime;
	
	private Vector3 nextnode;
	private Vector3 rotv;
	private int nodeindex;
	
	private bool rotate = false;
	
	// Use this for initialization
	void Start ()
	{
		// FishID is used as the XML fish key for the path and speed ranges.
		cFishInfo fishinfo = XmlDatabase.GetInstance().GetFishInfo( FishID );
		
		int childcount = GameObject.Find("PathCamera").transform.childCount;
		bool isHave = false;
		int index_CrashCount = 0;
		
		while ( true ) {
			isHave = false;
			
			// Random.Range with ints excludes the upper bound, hence the +1. With min_path 1 and
			// max_path 3, it picks 1, 2 or 3.
			index =  UnityEngine.Random.Range ( System.Convert.ToInt32 (fishinfo.min_path), (System.Convert.ToInt32 (fishinfo.max_path) + 1) );
			
			for (int i = 0; i < AquariumManager.pathlist.Count; i++) {
				if (AquariumManager.pathlist[i] == index) {
					isHave = true;
					break;
				}
			}
			
			if (isHave == false) {
				break;
			}
						
			index_CrashCount++;
			// Gives up after 101 clashes and keeps the last pick, even if another fish already
			// uses that path.
			if (index_CrashCount > 100) {
				break;
			}
		}
		
		// The list is static and shared, so later fish avoid this path.
		AquariumManager.pathlist.Add (index);
		
		
		Vector3 pos =  pathcamera.transform.Find( "path" + index ).gameObject.GetComponent <iTweenPath>().nodes[nodeindex];
		
		PathID = index;

		Vector3 startpos =  pathcamera.transform.Find ("Start_" + PathID).localPosition; 
		// The start z is offset by PathCamera's own z so the fish sits at the path's depth.
		startpos.z = startpos.z + GameObject.Find("PathCamera").transform.localPosition.z;		
		this.gameObject.transform.localPosition = startpos;	
		Speed = UnityEngine.Random.Range ( System.Convert.ToSingle (fishinfo.min_speed), System.Convert.ToSingle (fishinfo.max_speed) );
		
		
		iTween.MoveTo(gameObject, iTween.Hash(
			
			"speed", Speed,
			"islocal", false,
			"position", pos,
			
			
			
			
			"easetype", iTween.EaseType.easeInOutQuad,
			"oncomplete","onCompleteiTween",
			"oncompletetarget", this.gameObject,
			
			"lookahead", 0f, 
			"looktime",  0f,
			"orienttopath", true,
			"axis", "y"
			
			
			
			));



		
	}
	
	
	void onCompleteiTween()
	{
		cFishInfo fishinfo = XmlDatabase.GetInstance().GetFishInfo( FishID );
		
		int childcount = GameObject.Find("PathCamera").transform.childCount;

		// Advances to the next node. The path switch below resets it to 0, and the call that
		// follows the rotation advances it again, so the first move on a new path heads to node 1.
		nodeindex += 1;
		
		
		if (nodeindex >= pathcamera.transform.Find( "path" + index ).gameObject.GetComponent <iTweenPath> ().nodeCount) {
			// The new path is picked without checking pathlist and is not added to it.
			index = UnityEngine.Random.Range ( System.Convert.ToInt32 (fishinfo.min_path), (System.Convert.ToInt32 (fishinfo.max_path) + 1) );
			
			nodeindex = 0;	
			
				

			
			nextnode =  pathcamera.transform.Find ( "path" + index ).gameObject.GetComponent <iTweenPath>().nodes[nodeindex];
			
			Quaternion aquaRot = this.gameObject.transform.localRotation;
			Vector3 euler = aquaRot.eulerAngles;

			Vector3 lastEuler = euler;
			// Mirrors the heading about y, so 30 degrees becomes -30. The turn takes looktime,
			// which is 0 unless set.
			lastEuler.y = -euler.y;
			iTween.RotateTo(gameObject, iTween.Hash(
								
								"rotation", lastEuler,
								"islocal", false, 
								
								"oncomplete","onCompleteiTween",
								"oncompletetarget", this.gameObject,
			
								"time", looktime
								
								
								
								));			
		}
		
		else {
			// A new random speed is picked for each leg.
			Speed = UnityEngine.Random.Range ( System.Convert.ToSingle (fishinfo.min_speed), System.Convert.ToSingle (fishinfo.max_speed) );
			nextnode =  pathcamera.transform.Find ( "path" + index ).gameObject.GetComponent <iTweenPath>().nodes[nodeindex];
			iTween.MoveTo(gameObject, iTween.Hash(
			
			
			"speed", Speed,
				"islocal", false,
				"position", nextnode,
			
			
			
			
			"easetype", iTween.EaseType.easeInOutQuad,
			"oncomplete","onCompleteiTween",
			"oncompletetarget", this.gameObject,
			
			"lookahead", 0f, 
			"looktime", 0f,
			"orienttopath", true,
			"axis", "y"
			
			
			
			));
		}
		
		
		
		
		
		

	}
}
