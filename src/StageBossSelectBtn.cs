/*
 * On click, reads the map and stage strings from the parent's MapStageInfo, clears the
 * MonsterFishCheck flag for stage "0" to "3", and has the scene's Stage component rebuild that
 * stage's fish with false as the last argument.
 */
using UnityEngine;

public class StageBossSelectBtn : MonoBehaviour {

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

		switch(Stage)
		{
		case "0":
			GameObject.Find("MonsterFishCheck").GetComponent<MonsterFishCheck>()._1Stage = false;
			break;
		case "1":
			GameObject.Find("MonsterFishCheck").GetComponent<MonsterFishCheck>()._2Stage = false;
			break;
		case "2":
			GameObject.Find("MonsterFishCheck").GetComponent<MonsterFishCheck>()._3Stage = false;
			break;
		case "3":
			GameObject.Find("MonsterFishCheck").GetComponent<MonsterFishCheck>()._4Stage = false;
			break;
		}
		
		
		// Other stage strings skip the flag but still rebuild; a non-numeric map or Stage string
		// makes Convert.ToInt32 throw.
		GameObject.Find("Stage").GetComponent<global::Stage>().ReCreateStageFish(System.Convert.ToInt32(map),System.Convert.ToInt32(Stage),false);


	}
}
