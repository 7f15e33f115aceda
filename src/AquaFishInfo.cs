using UnityEngine;

public class AquaFishInfo : MonoBehaviour
{
	public enum Trigger { OnClick, OnMouseOver, OnMouseOut, OnPress, OnRelease }
	public Trigger trigger;
	
	/// <summary>
	/// Opens the info of a fish in my aquarium and starts loading its model, as MissionAquaFishInfo
	/// does for a mission fish. The move and sell of this fish read its seq and sell cost.
	/// </summary>
	void OnClick ()
	{
		GameObject.Find ("Fish_info").GetComponent <Fish_info> ().fishinfo.SetActive(true);
		cFishInfo info = XmlDatabase.GetInstance().GetFishInfo(GetComponent <aquafishcom> ().ID);
		SharedObject2.GetInstance().curFishSeq = System.Convert.ToString(GetComponent <aquafishcom> ().seq);
		SharedObject2.GetInstance().m_SellCost = System.Convert.ToString(GetComponent <aquafishcom> ().sell_cost);
		SharedObject2.GetInstance().AquaFishSelect = true;
		
		GameObject.Find ("SceneManager").GetComponent <AssetBundleLoad> ().SetCoroutineFuntion ("fish",info.m_sFileName, -1, 0);
	}
}
