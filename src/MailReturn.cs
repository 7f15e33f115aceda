/// <summary>
///     Add this script right of the collider you want to check for clicks
///     This will use UICamera to make call functions depending on user input
/// </summary>
using UnityEngine;

/// <summary>
/// Sends a return request for the mail whose seq is held in SharedObject2.RecvMailSeq. That value
/// must be set before this is clicked.
/// </summary>
public class MailReturn : MonoBehaviour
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
    
    private void OnClick()
    {
		PacketSender PS = GameObject.Find("SceneManager").transform.Find("PacketSender").GetComponent<PacketSender>();	

		Debug.Log("mail return : "+SharedObject2.GetInstance().RecvMailSeq);
		PS.SendMailReturn(SharedObject2.GetInstance().RecvMailSeq);
    }
}
