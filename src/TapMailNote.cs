/*
 * On click, requests the mail note list through the scene's PacketSender.
 */
using UnityEngine;

public class TapMailNote : MonoBehaviour
{
	public enum Trigger
	{
        OnClick,  //click스크립트를 GameObject에  Add Component해서 사용한다.
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
    }

	public Trigger trigger;
  
    private void OnClick()
	{
        PacketSender PS = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();

        PS.SendMailNoteList();
    }
}
