/*
 * Drives one entry in an aquarium list. Start parses the entry's gold strings and fills the
 * sibling labels and progress bar. Update adds m_GoldPerSec once per second, capped at m_MaxGold.
 * A click either opens that aquarium or moves a fish into it, depending on the shared
 * m_AquaListType. The string fields must hold numbers before Start runs, because Start and Update
 * parse them with Convert.
 */
using UnityEngine;
using System;



public class ClickAquaList : MonoBehaviour {

	public int m_AquaIndex = -1;
	public string m_ClickAquaSeq;
	public string m_CurGold;
	public string m_MaxGold;
	public string m_GoldPerSec;
	public GameObject m_ProgressBar;
	public GameObject m_Parent;

	/// <summary>
	/// Running gold total that Update advances. m_Time collects frame time toward the next
	/// one-second tick.
	/// </summary>
	private float	m_Gold;
	private float	m_Time;

	void Start() {

		m_Parent = this.transform.parent.gameObject;
		m_ProgressBar = m_Parent.transform.FindChild("Progress Bar_Gold").gameObject;
		if (m_ProgressBar == null) {
			Debug.Log ("Aqua NULL");
		}

		// Parses the string as a float, then rounds it to the nearest whole number, e.g. "12.7"
		// becomes 13.
		int nCurGold = Convert.ToInt32(Convert.ToSingle(m_CurGold));
		m_Gold = Convert.ToSingle(nCurGold);


		m_Parent.transform.FindChild("Gold_Slash").GetComponent<UILabel>().text = nCurGold.ToString();
		m_Parent.transform.FindChild("Gold_max").GetComponent<UILabel>().text = m_MaxGold;
		// An int divided by a float gives a fraction, e.g. 30 of 120 gold sets the slider to 0.25.
		m_ProgressBar.GetComponent<UISlider> ().sliderValue = nCurGold/Convert.ToSingle(m_MaxGold);
	}

	void Update() {

		m_Time += Time.deltaTime;

		if (m_Time >= 1) {
			//1초뒤에 실행
			m_Gold += Convert.ToSingle (m_GoldPerSec);

			if(m_Gold >= Convert.ToSingle(m_MaxGold)) {

				m_Gold = Convert.ToSingle (m_MaxGold);
			}

			m_Parent.transform.FindChild("Gold_Slash").GetComponent<UILabel>().text = Convert.ToInt32(m_Gold).ToString();
			m_ProgressBar.GetComponent<UISlider> ().sliderValue = m_Gold/Convert.ToSingle(m_MaxGold);
			// The timer goes back to zero instead of subtracting one, so leftover fractions of a
			// second are dropped.
			m_Time = 0f;
		}

	}

	void OnClick() {

		SharedObject2.GetInstance ().m_CurClickAquaSeq = m_ClickAquaSeq;


		// AquaList mode clears the shown aquarium, stores the new sequence in the managers and
		// SharedObject2, and asks for its fish list.
		if (SharedObject2.GetInstance ().m_AquaListType.CompareTo ("AquaList") == 0) {
			GameObject.Find ("AquaManager").GetComponent<AquaFishAdd>().ClearAquarium();
			// 중복처리 방지
			GameObject.Find ("AquaManager").GetComponent<AquaFishAdd>().oneLimit2 = false;
			GameObject.Find ("AquaManager").GetComponent<AquaBaseUIInfo>().m_CurAuqSeq = m_ClickAquaSeq;
			SharedObject2.GetInstance ().AquaStart = 1;
			SharedObject2.GetInstance ().ResetUIFlag = true;

			SharedObject2.GetInstance().m_CurAquaSeq = m_ClickAquaSeq;
			PacketSender packetSender = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent<PacketSender>();
			
			packetSender.SendAquariumFishList (m_ClickAquaSeq);

			Debug.Log (SharedObject2.GetInstance ().m_AquaListType);
		} 
		else if (SharedObject2.GetInstance ().m_AquaListType.CompareTo ("MoveFish") == 0) {

			// MoveFish mode sends the earlier chosen fish with this entry's sequence, stored just
			// above, as the destination.
			PacketSender packetSender = GameObject.Find ("SceneManager").transform.Find ("PacketSender").GetComponent<PacketSender>();
			
			packetSender.SendMoveFish (SharedObject2.GetInstance ().m_CurClickFishID, SharedObject2.GetInstance ().m_CurClickAquaSeq);
		}
	}
}
