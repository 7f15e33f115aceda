/*
 * Same flow as StageBossSelectBtn but with true: on click it sets the MonsterFishCheck flag
 * matching the parent's stage "0" to "3" and rebuilds that stage's fish with true as the last
 * argument, so the two buttons write the same flags.
 */
using UnityEngine;

#region ---------------------- 스테이지에서 사용하는 레이드 버튼 --------------------------

public class StageRaidSelectBtn : MonoBehaviour {

	public enum Trigger {
		OnClick,
		OnMouseOver,
		OnMouseOut,
		OnPress,
		OnRelease,
	}

	public Trigger trigger = Trigger.OnClick;

	void OnClick () {
		
		string map = transform.parent.GetComponent<MapStageInfo>().Map;
		string Stage = transform.parent.GetComponent<MapStageInfo>().Stage;

		Debug.Log("map : " + map);
		Debug.Log("Stage : " + Stage);

		// A stage outside "0" to "3" leaves every flag as it was, yet the rebuild below still
		// runs.
		switch(Stage)
		{
		case "0":
			GameObject.Find("MonsterFishCheck").GetComponent<MonsterFishCheck>()._1Stage = true;
			break;
		case "1":
			GameObject.Find("MonsterFishCheck").GetComponent<MonsterFishCheck>()._2Stage = true;
			break;
		case "2":
			GameObject.Find("MonsterFishCheck").GetComponent<MonsterFishCheck>()._3Stage = true;
			break;
		case "3":
			GameObject.Find("MonsterFishCheck").GetComponent<MonsterFishCheck>()._4Stage = true;
			break;
		}


		GameObject.Find("Stage").GetComponent<global::Stage>().ReCreateStageFish(System.Convert.ToInt32(map),System.Convert.ToInt32(Stage),true);

	}
}
#endregion
