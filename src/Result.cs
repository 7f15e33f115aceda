/*
 * Runs the catch result screen: Start splits the landed fish's weight into five digits, fills the
 * star rating and name, places the fish model and starts the digit counters. Each digit object's
 * RollingLength animates its own sprite. This class only staggers the starts, using m_bStart,
 * m_fStartTime and m_iStartCount: the first digit starts at once and the other four after half a
 * second. Start's call order matters, because the digits must be computed before ResetRolling,
 * which begins rolling immediately.
 */
using UnityEngine;

public class Result : MonoBehaviour
{
	private GameObject m_oFishSize;
	private GameObject[] m_oNumObject = null;
    private bool	m_bStart;
	private int		m_iStartCount;
	private float	m_fStartTime;
	private float	m_fWeight;
	private int[]	m_iResult = null;
	private float	m_fRemain;

	// Use this for initialization
	void Start ()
	{
		m_iResult = new int[5];
		m_fWeight = GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_fWeight;

		Debug.Log("Fish Weight    :     " + m_fWeight);

		// The weight becomes a whole count of tenths: 12.34 gives RoundToInt(1234) = 1234,
		// integer-divided by 10 to 123, so the digits are 0,0,1,2,3, most significant first.
		m_fRemain = Mathf.RoundToInt(m_fWeight * 100) / 10;
		m_iResult[0] = (int)(m_fRemain / 10000);
		m_fRemain = m_fRemain % 10000;
		m_iResult[1] = (int)(m_fRemain / 1000);
		m_fRemain = m_fRemain % 1000;
		m_iResult[2] = (int)(m_fRemain / 100);
		m_fRemain = m_fRemain % 100;
		m_iResult[3] = (int)(m_fRemain / 10);
		m_fRemain = m_fRemain % 10;
		m_iResult[4] = (int)m_fRemain;

		Initialize();
		CreateResultFish();
		ResetRolling();
	}

	void Update()
	{
		if (m_bStart && m_fStartTime + 0.5f < Time.time)
		{
			StartRolling();
			// m_fStartTime is not moved here, so once 0.5 s has passed one more digit starts each
			// frame until all five have started.
			if (m_iStartCount == 5) m_bStart = false;
		}
	}

	public void CreateResultFish()
	{
		GameObject oResultPos = GameObject.Find("ResultPos");

		GameObject Resultfish = GameDataObject.GetInstance().m_Fish.GetLandingFish();
		// With no landing fish yet, the fighting fish's prefab is loaded by file name and stored
		// back as the landing fish, so later calls reuse it.
		if (Resultfish == null)
		{
			cFishInfo fishInfo = XmlDatabase.GetInstance().GetFishInfo(GameDataObject.GetInstance().m_iFightFish);
			Resultfish = GLOBAL.GetFishPrefabData(fishInfo.m_sFileName);	
			GameDataObject.GetInstance().m_Fish.SetLandingFish(Resultfish);
		}

		Resultfish.transform.parent = oResultPos.transform;
		Resultfish.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
		Resultfish.transform.localPosition = new Vector3(0, 0, 0);

		GameDataObject.GetInstance().m_Fish.PlayAnimation(1);
	}

	private void ResetRolling()
	{
		m_oFishSize = GameObject.Find("Panel_fishsize");

		m_oNumObject = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			// Index 0 maps to num_5 and index 4 to num_1, so the most significant digit goes to
			// num_5; all start by showing 0.
			string strNum = "num_" + (5 - i);
			m_oNumObject[i] = GameObject.Find(strNum);
			UISprite oSprite = (UISprite)m_oNumObject[i].GetComponent("UISprite");
			oSprite.spriteName = "num_size_0";
			Debug.Log("m_oNumObject    " + strNum);
		}

		
		m_bStart = true;
		m_fStartTime = Time.time;
		StartRolling();
	}

	private void Initialize()
	{
		int iRate = GameDataObject.GetInstance().m_Fish.m_FightingFishInfo.m_iRate;

		for (int i = 0; i < 5; i++)
		{
			UISprite oSprite = (UISprite)GameObject.Find("star" + (i + 1)).GetComponent("UISprite");

			// Stars up to the rate turn yellow: a rate of 3 lights star1 to star3 and leaves star4
			// and star5 gray.
			if (iRate > i) oSprite.spriteName = "icon_staryellow";
			else oSprite.spriteName = "icon_stargray";

			UILabel oLabel = (UILabel)GameObject.Find("Label_fishname").GetComponent("UILabel");
			oLabel.text = GameDataObject.GetInstance().m_Fish.m_FishInfo.m_sKName;
		}
	}

	private void StartRolling()
	{
		Debug.Log("rolling!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!");
		// m_iStartCount selects the next digit; it is valid only after ResetRolling has filled
		// m_oNumObject and while the count is under 5.
		UISprite sprite = (UISprite)m_oNumObject[m_iStartCount].GetComponent("UISprite");
		m_oNumObject[m_iStartCount].GetComponent<RollingLength>().StartRolling(sprite, m_iResult[m_iStartCount]);
		m_iStartCount++;
	}
}
