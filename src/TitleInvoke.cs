/*
 * Title image click handler: each click logs and calls User.m_Instance.call_Login(), and Start
 * sets first_click to false.
 */
using UnityEngine;

public class TitleInvoke : MonoBehaviour {

	public enum Trigger 
	{
		OnClickedTitleBtn,			// 타이틀 메뉴에서 이미지를 클릭했을 때
	}
	
	public Trigger trigger = Trigger.OnClickedTitleBtn;
	
	/// <summary>
	/// Public serialized strings whose names match the parameters of Title.SendLogin.
	/// </summary>
	public string m_ID;
	public string m_Device;
	public string m_PhoneIdentificationNumber;
	public string m_OS;
	public string m_OSVer;

	protected string status = "Ready";

    private bool first_click;

    void Start()
    {
        first_click = false;
    }
	
	void OnClick ()	// 버튼을 클릭했을 때 
	{
        Debug.Log(">>>>> TitleInvoke::OnClick() > FacebookManager.m_Instance.CallFBLogin()");

                User.m_Instance.call_Login();
	}
}
