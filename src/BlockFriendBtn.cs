/*
 * On click, destroys every child of FriendOffset and empties its UITable children list, leaving
 * that table with no rows.
 */
using UnityEngine;

public class BlockFriendBtn : MonoBehaviour
{



    public Trigger trigger;

    public enum Trigger
    {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease,
    }

	void OnClick()
	{
        System.Collections.Generic.List<UnityEngine.Transform> temp =  GameObject.Find("FriendOffset").GetComponent<UITable>().children;

        // Destroy takes effect at the end of the frame, so childCount stays fixed and every index
        // in this loop stays valid.
        for( int i = GameObject.Find("FriendOffset").transform.childCount, j = 0; j < i; j++)
        {
            Destroy(GameObject.Find("FriendOffset").transform.GetChild(j).gameObject);
        }

        temp.Clear();


	}
}
