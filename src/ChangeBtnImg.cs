/*
 * Sets the icon on a scene's top-right "btn3" button. Each Set*Btn method walks a fixed UI
 * hierarchy for its scene to btn3, stores it in m_Object, and sets its Background sprite. The
 * sprite is "icon_back" when SharedObject2's m_BeforScene is "Scene_Ingame", otherwise
 * "icon_main". SetFriendInfoBtn decides from its beforScene argument instead. A method must run
 * only while its scene's hierarchy is loaded, since each lookup step is used without a null check.
 */
using UnityEngine;
using System.Collections;
public class ChangeBtnImg : MonoBehaviour {
	
	/// <summary>
	/// Holds the btn3 found by the most recent Set*Btn call; each call overwrites it.
	/// </summary>
	GameObject m_Object;
	
	/// <summary>
	/// The world map button sits under "top_UI Root (2D)", inside Camera/Anchor.
	/// </summary>
	public void SetWorldMapBtn()	
	{
		Hashtable koreaTable = CConvertKorean.KoreaHashTable;
		
		m_Object = GameObject.Find("top_UI Root (2D)").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("Panel_topright_btn").transform.FindChild("btn3").gameObject;
		if (SharedObject2.GetInstance().m_BeforScene == "Scene_Ingame")
		{
			(m_Object.transform.FindChild("Background")).gameObject.GetComponent<UISlicedSprite>().spriteName = "icon_back";
		}
		else
		{
			(m_Object.transform.FindChild("Background")).gameObject.GetComponent<UISlicedSprite>().spriteName = "icon_main";
		}	
	}
	
	/// <summary>
	/// The aquarium path has no Anchor level between Camera and Panel_topright_btn.
	/// </summary>
	public void SetAquaBtn()	
	{
		Hashtable koreaTable = CConvertKorean.KoreaHashTable;
		
		m_Object = GameObject.Find("UI Root (2D)").transform.FindChild("Camera").transform.FindChild("Panel_topright_btn").transform.FindChild("btn3").gameObject;
		if (SharedObject2.GetInstance().m_BeforScene == "Scene_Ingame")
		{
			(m_Object.transform.FindChild("Background")).gameObject.GetComponent<UISlicedSprite>().spriteName = "icon_back";
		}
		else
		{
			(m_Object.transform.FindChild("Background")).gameObject.GetComponent<UISlicedSprite>().spriteName = "icon_main";
		}	
	}
	
	public void SetMyRoomBtn()
	{
		Hashtable koreaTable = CConvertKorean.KoreaHashTable;
        
		m_Object = GameObject.Find("UI").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("Panel_topright_btn").transform.FindChild("btn3").gameObject;
		if (SharedObject2.GetInstance().m_BeforScene == "Scene_Ingame")
		{
			(m_Object.transform.FindChild("Background")).gameObject.GetComponent<UISlicedSprite>().spriteName = "icon_back";
		}
		else
		{
			(m_Object.transform.FindChild("Background")).gameObject.GetComponent<UISlicedSprite>().spriteName = "icon_main";
		}	
	}
	
	public void SetShopBtn()
	{
		Hashtable koreaTable = CConvertKorean.KoreaHashTable;
        
		m_Object = GameObject.Find("UI").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("Panel_topright_btn").transform.FindChild("btn3").gameObject;
		if (SharedObject2.GetInstance().m_BeforScene == "Scene_Ingame")
		{
			(m_Object.transform.FindChild("Background")).gameObject.GetComponent<UISlicedSprite>().spriteName = "icon_back";
		}
		else
		{
			(m_Object.transform.FindChild("Background")).gameObject.GetComponent<UISlicedSprite>().spriteName = "icon_main";
		}	
	}
	
	/// <summary>
	/// The luck scene's path passes through two nested Anchor objects.
	/// </summary>
	public void SetLuckBtn()
	{
		Hashtable koreaTable = CConvertKorean.KoreaHashTable;
        
		m_Object = GameObject.Find("UI Root (2D)").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("Anchor").transform.FindChild("Panel_topright_btn").transform.FindChild("btn3").gameObject;
		if (SharedObject2.GetInstance().m_BeforScene == "Scene_Ingame")
		{
			(m_Object.transform.FindChild("Background")).gameObject.GetComponent<UISlicedSprite>().spriteName = "icon_back";
		}
		else
		{
			(m_Object.transform.FindChild("Background")).gameObject.GetComponent<UISlicedSprite>().spriteName = "icon_main";
		}	
	}
	
	/// <summary>
	/// The index book button sits under BackGround/Camera/IndexAnchor/Panel_back.
	/// </summary>
	public void SetIndexBookBtn()
	{
		Hashtable koreaTable = CConvertKorean.KoreaHashTable;
        
		m_Object = GameObject.Find("BackGround").transform.FindChild("Camera").transform.FindChild("IndexAnchor").transform.FindChild("Panel_back").transform.FindChild("Panel_topright_btn").transform.FindChild("btn3").gameObject;
		if (SharedObject2.GetInstance().m_BeforScene == "Scene_Ingame")
		{
			(m_Object.transform.FindChild("Background")).gameObject.GetComponent<UISlicedSprite>().spriteName = "icon_back";
		}
		else
		{
			(m_Object.transform.FindChild("Background")).gameObject.GetComponent<UISlicedSprite>().spriteName = "icon_main";
		}	
	}

	/// <summary>
	/// The ranking button hangs directly from Background_btn's Camera, with no Anchor.
	/// </summary>
	public void SetRankingBtn()
	{
		Hashtable koreaTable = CConvertKorean.KoreaHashTable;
		m_Object = GameObject.Find("Background_btn").transform.FindChild("Camera").transform.FindChild("Panel_topright_btn").transform.FindChild("btn3").gameObject;
		if (SharedObject2.GetInstance().m_BeforScene == "Scene_Ingame")
		{
			(m_Object.transform.FindChild("Background")).gameObject.GetComponent<UISlicedSprite>().spriteName = "icon_back";
		}
		else
		{
			(m_Object.transform.FindChild("Background")).gameObject.GetComponent<UISlicedSprite>().spriteName = "icon_main";
		}	
	}
	
	/// <summary>
	/// Example: "Scene_Ranking" or "Scene_Friend" gives icon_back, while any other value, such as
	/// "Scene_main", gives icon_main.
	/// </summary>
	public void SetFriendInfoBtn(string beforScene)
	{
		Hashtable koreaTable = CConvertKorean.KoreaHashTable;
		m_Object = GameObject.Find("UI").transform.FindChild("Camera").FindChild("Anchor").FindChild("Panel_topright_btn").transform.FindChild("btn3").gameObject;
		if ( beforScene == "Scene_Ranking" || beforScene == "Scene_Friend")
		{
			(m_Object.transform.FindChild("Background")).gameObject.GetComponent<UISlicedSprite>().spriteName = "icon_back";
		}
		else
		{
			(m_Object.transform.FindChild("Background")).gameObject.GetComponent<UISlicedSprite>().spriteName = "icon_main";
		}	
	}

}
