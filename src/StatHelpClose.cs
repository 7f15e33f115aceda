/*
 * On click, destroys this object's parent, which removes the button along with it.
 */
using UnityEngine;

public class StatHelpClose : MonoBehaviour {

	void OnClick () {
		
		Destroy(transform.parent.gameObject);
	}

}
