/*
 * Handles the click message, but the body is empty, so a click changes nothing.
 */
using UnityEngine;

public class CShopPluralDetail : MonoBehaviour {


	void OnClick()
	{
	}

}
