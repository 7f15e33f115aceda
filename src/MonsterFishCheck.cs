/*
 * Holds four per-stage flags that all start true; ResetMonsterFish sets all four back to true.
 */
using UnityEngine;

public class MonsterFishCheck : MonoBehaviour {
	
	public bool _1Stage = true;
	public bool _2Stage = true;
	public bool _3Stage = true;
	public bool _4Stage = true;
	
	public void ResetMonsterFish()
	{
		_1Stage = true;
		_2Stage = true;
		_3Stage = true;
		_4Stage = true;
	}
}
