/*
 * Unity component that switches up to twelve inspector-assigned scene objects on or off as one
 * group. Show activates and Hide deactivates every slot that is assigned, and empty slots are
 * skipped instead of throwing. EnterAquarium and EnterFriendAquarium call Show after an aquarium
 * is chosen, and ClickAquariumShop calls Hide before it requests the store list.
 */
using UnityEngine;

public class AquariumObj : MonoBehaviour {

	public GameObject Obj1 = null;
	public GameObject Obj2 = null;
	public GameObject Obj3 = null;
	public GameObject Obj4 = null;
	public GameObject Obj5 = null;
	public GameObject Obj6 = null;
	public GameObject Obj7 = null;
	public GameObject Obj8 = null;
	public GameObject Obj9 = null;
	public GameObject Obj10 = null;
	public GameObject Obj11 = null;
	public GameObject Obj12 = null;

	/// <summary>
	/// Works through Obj1 to Obj12 in order, and each one is checked on its own, so any mix of
	/// filled and empty slots is allowed.
	/// </summary>
	public void Show() {
		if (Obj1 != null) Obj1.SetActive (true);
		if (Obj2 != null) Obj2.SetActive (true);
		if (Obj3 != null) Obj3.SetActive (true);
		if (Obj4 != null) Obj4.SetActive (true);
		if (Obj5 != null) Obj5.SetActive (true);
		if (Obj6 != null) Obj6.SetActive (true);
		if (Obj7 != null) Obj7.SetActive (true);
		if (Obj8 != null) Obj8.SetActive (true);
		if (Obj9 != null) Obj9.SetActive (true);
		if (Obj10 != null) Obj10.SetActive (true);
		if (Obj11 != null) Obj11.SetActive (true);
		if (Obj12 != null) Obj12.SetActive (true);
	}

	/// <summary>
	/// Turns off the same twelve slots that Show turns on, with the same null checks.
	/// </summary>
	public void Hide() {
		if (Obj1 != null) Obj1.SetActive (false);
		if (Obj2 != null) Obj2.SetActive (false);
		if (Obj3 != null) Obj3.SetActive (false);
		if (Obj4 != null) Obj4.SetActive (false);
		if (Obj5 != null) Obj5.SetActive (false);
		if (Obj6 != null) Obj6.SetActive (false);
		if (Obj7 != null) Obj7.SetActive (false);
		if (Obj8 != null) Obj8.SetActive (false);
		if (Obj9 != null) Obj9.SetActive (false);
		if (Obj10 != null) Obj10.SetActive (false);
		if (Obj11 != null) Obj11.SetActive (false);
		if (Obj12 != null) Obj12.SetActive (false);
	}
}
