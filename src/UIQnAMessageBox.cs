/*
 * Shows a message and hides itself on close; opened with type -1 and a target, it first sends
 * OnReturnInGameClick to that target.
 */
using UnityEngine;

public class UIQnAMessageBox : MonoBehaviour
{
	private GameObject _target;
	private int _type;
	
	public UILabel _txtDesc;

	public void SetMessage(GameObject objTarget, int type, string desc)
	{
		this._target = objTarget;
		this._type = type;
		_txtDesc.text = desc;
	}
	
	private void OnCloseClick(GameObject obj)
	{
		if(_type == -1 && _target)//문의하기 닫기시 인게임을 리턴해 준다. 
		{
			_target.SendMessage("OnReturnInGameClick", obj, SendMessageOptions.DontRequireReceiver);
		}
		this.gameObject.SetActive(false);
	}
}
