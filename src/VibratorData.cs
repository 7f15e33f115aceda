/*
 * Loads the "VibInfo" CSV into the static vibratorList, one VibratorInfo per row for columns 0 to
 * 3. GetVibratorInfo finds an entry by m_VibratorIndex. Unlike the other CSV loaders here, it
 * clears the list on every Start and keeps row 0.
 */
using UnityEngine;
using System.Collections.Generic;

public class VibratorInfo
{
	public string m_VibratorIndex;
	public string m_VibratorTime;
	public string m_VibratorRestTime;
	public string m_VibratorCnt;
}

public class VibratorData : MonoBehaviour
{
	private CSVReader vibrator_script = new CSVReader();
	/// <summary>
	/// Static, so entries outlive the component; Start clears it before loading the rows.
	/// </summary>
	public static List<VibratorInfo> vibratorList = new List<VibratorInfo>();
	
	void Start()
	{
		vibratorList.Clear();
		TextAsset temp = GLOBAL.GetBundleDocumentsData("VibInfo");
		
		vibrator_script.parse(temp, false);
		
		// Starts at row 0 with no header skip, so every parsed row, including the first, becomes
		// an entry.
		for (int i=0; i<vibrator_script.row; i++)
		{
			VibratorInfo info = new VibratorInfo();
			for(int j=0; j<vibrator_script.column; j++)
			{
				string val = vibrator_script.get_row_array(i)[j];
				switch(j)
				{
					case 0: info.m_VibratorIndex = val;     break;
					case 1: info.m_VibratorTime = val;      break;
					case 2: info.m_VibratorRestTime = val;  break;   
					case 3: info.m_VibratorCnt = val;       break;   
				}
			}
			vibratorList.Add(info);
		}
	}	
	
	public List<VibratorInfo> GetVibratorList()
	{
		return vibratorList;
	}
	
	
	/// <summary>
	/// Despite the parameter name, the lookup compares against m_VibratorIndex. It returns the
	/// first match, which is the shared list object, or null.
	/// </summary>
	public VibratorInfo GetVibratorInfo(string quest_id)
	{
		foreach(VibratorInfo info in vibratorList)
		{
			if(info.m_VibratorIndex == quest_id)
			{
				return info;
			}
		}
		return null;
	}
	
}
