/*
 * Loads a profile picture from m_ImageURL into m_ImageObj's UITexture each time the object is
 * enabled. OnEnable only raises a flag, and the next Update starts the download coroutine and
 * lowers the flag. A null or empty URL leaves the texture as it was.
 */
using UnityEngine;
using System.Collections;

public class GlobalKakaoNoAppFriendEnable : MonoBehaviour {

	public string m_ImageURL;
	public string m_NickName;
	public GameObject m_ImageObj;
	bool m_CreateImageFlage ;
	
	// Update is called once per frame
	void Update () {
		
		if(m_CreateImageFlage==true)
		{
			
			StartCoroutine(SetKakaoProfileImage());
			
			m_CreateImageFlage = false;
		}
	}
	
	IEnumerator SetKakaoProfileImage()
	{
		string url = m_ImageURL;
		Debug.Log("url = "+url);
		
		if(url==null || url==string.Empty)
		{
			yield break;
		}else
		{
			WWW www = new WWW(url); 
			yield return www;
			// The material is copied first, so setting the texture does not change other widgets
			// that share the original material.
			Material tempMaterial = new Material( m_ImageObj.GetComponent<UITexture>().material );
			m_ImageObj.GetComponent<UITexture>().material = tempMaterial;
			m_ImageObj.GetComponent<UITexture>().material.mainTexture = www.texture;
		}
	}
	
	void OnEnable()
	{
		m_CreateImageFlage = true;
	}
}
