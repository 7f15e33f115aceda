/*
 * On click, sends one delete request for each MailUIGrid row whose Checkbox is checked, using that
 * row's MailComp seq.
 */
using UnityEngine;

public class SelectMailDelete : MonoBehaviour
{
	public enum Trigger
	{
        OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}
	public Trigger trigger;

	void OnClick()
	{
		GameObject UIGrid = GameObject.Find("MailUIGrid");
		PacketSender PS = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();
		
		// Popup 137 is shown for an empty grid without returning, and the loop below then runs
		// zero times.
		if(UIGrid.transform.childCount==0)
		{
			GlobalFunc.LocalLanguagePopup("137");
		}
		
		for (int i = 0; i < UIGrid.transform.childCount; ++i)
		{
			bool CheckBox = UIGrid.transform.GetChild(i).transform.Find("Checkbox").gameObject.GetComponent<UICheckbox>().isChecked;
			string Seq = UIGrid.transform.GetChild(i).GetComponent<MailComp>().seq;

			Debug.Log(Seq+"  : "+CheckBox);

			if(CheckBox)
			{
				PS.SendMailDelete(Seq);
			}
		}
	}
}
