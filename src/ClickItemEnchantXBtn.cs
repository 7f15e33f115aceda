/*
 * Hides the parent panel on click unless m_ItemEnchanting is set.
 */
using UnityEngine;

public class ClickItemEnchantXBtn : MonoBehaviour
{
    void OnClick()
    {
		if ( !SharedObject2.GetInstance().m_ItemEnchanting )
		{
			transform.parent.gameObject.SetActive(false);
		}
	}
}
