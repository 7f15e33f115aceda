/*
 * Each time the object is enabled, shows one of its first three children at random and hides all
 * others, because Random.Range(1,4) yields 1 to 3.
 */
using UnityEngine;

public class LoadingBG : MonoBehaviour {

	void OnEnable()
	{
		int i_RandomNum = Random.Range(1,4);

		for(int i=0; i < transform.childCount; ++i)
		{
			int tmpNum = i+1;
			if(tmpNum == i_RandomNum)
				transform.GetChild(i).gameObject.SetActive(true);
			else
				transform.GetChild(i).gameObject.SetActive(false);
		}
	}
}
