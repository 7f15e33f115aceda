/*
 * Each time this object is enabled, restarts the swim animation of every fish listed by
 * IndexBookSetFish.
 */
using UnityEngine;

public class ResetAni : MonoBehaviour {

	void OnEnable(){
		IndexBookSetFish indexBookSetFish = GameObject.Find("IndexBookSetFish").GetComponent<IndexBookSetFish>();
		indexBookSetFish.PlayAnimationIndexBookFish();
	}
}
