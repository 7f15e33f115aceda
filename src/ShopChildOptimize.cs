/*
 * Each frame, keeps active only the inner children whose local y lies near the parent UIPanel's
 * clip centre. All other inner children are turned off.
 */
using UnityEngine;

public class ShopChildOptimize : MonoBehaviour {
	
	public GameObject Parent;
	
	// Update is called once per frame
	void Update () {
		int childCount = transform.GetChildCount();
		if( childCount == 0 )
		{
			return;
		}
		
		float posY = transform.parent.GetComponent<UIPanel>().clipRange.y;
		
		int lastIndex = childCount - 1;
		for( int i = 0; i < childCount; ++i )
		{
			// The first and last children are never switched, so they keep whatever state they
			// already had.
			if(i == 0 || i == lastIndex) // 처음이랑 끝이면 건너뛴다.
			{
				continue;
			}
			
			GameObject child = transform.GetChild(i).gameObject;
			float cY = child.transform.localPosition.y;
			// The window is open at both ends: with clip y -1000, a child is active only if its y
			// is between -1500 and -770.
			if( posY-500 < cY && posY+230 > cY )
			{
				child.SetActive(true);
			}
			else
			{
				child.SetActive(false);
			}
		}
	}
}
