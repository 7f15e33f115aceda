/*
 * When a friend's fish row is clicked, stores that fish's seq and name on the shared object and
 * opens the confirm panel showing the name. MoveToFriendAquaFishing later sends the stored seq.
 */
using UnityEngine;

public class FriendFishingPopup : MonoBehaviour
{
	public enum Trigger { OnClick, OnMouseOver, OnMouseOut, OnPress, OnRelease }
	public Trigger trigger;
	
	public GameObject SelectObj;
	
	void OnClick ()
	{
		SharedObject2.GetInstance ().selectfriendfishseq = SelectObj.GetComponent <aquafishcom> ().seq;
		SharedObject2.GetInstance ().selectfriendfishName = SelectObj.transform.Find ("Label_name").GetComponent <UILabel> ().text;

		Debug.Log ("fish seq : " + SharedObject2.GetInstance ().selectfriendfishseq);	
		// If no object named "popup" exists, only the seq and name are stored.
		if(GameObject.Find("popup")!=null)
		{
			GameObject.Find("popup").GetComponent <AquaPopup> ().InGameQuestion.SetActive(true);
			GameObject.Find("popup").GetComponent <AquaPopup> ().InGameQuestion.transform.Find ("LabelFishname").GetComponent <UILabel>().text  = SharedObject2.GetInstance().selectfriendfishName;
			
		}
	}
}
