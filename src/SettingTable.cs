/*
 * Loads name/value rows once in Start, from the "setting" CSV document, and answers lookups by
 * name. Every getter scans the list in order and returns the first row whose name matches. It
 * converts that row's value with Convert, which throws on text that is not a number. When no row
 * matches it returns 0, and this includes calls made before Start has run.
 */
using System;
using UnityEngine;

using System.Collections.Generic;

public class SettingTable : MonoBehaviour{

	CSVReader settingTable = new CSVReader();
	List<SettingData> m_SettingDataList = new List<SettingData>();
	
	void Start(){
		// CSV File set
		TextAsset txt_music = GLOBAL.GetBundleDocumentsData("setting");		
		settingTable.parse(txt_music, false);

		// Insert Data
		for (int i = 0; i<settingTable.row; i++){
			
			// Row 0 is the header and is skipped.
			if(i == 0) continue;
			
			SettingData settingData;
			settingData = new SettingData();
			
			for (int j = 0; j<settingTable.column; ++j ){
				string _temp = settingTable.get_row_array(i)[j];
				
				// Column 0 is the setting name and column 1 its value; further columns are
				// ignored.
				switch(j){
				case 0:
					settingData.m_SettingName			= _temp;
					break;
					
				case 1:
					settingData.m_SettingValue				= _temp;
					break;
					
				default:
					break;
				}
			}

			m_SettingDataList.Add(settingData);
		}
	}
	
	public float GetCameraSpeed(string settingName){
		
		// Linear scan: with duplicate names the earliest row wins.
		foreach (SettingData sd in m_SettingDataList){
			if (sd.m_SettingName.CompareTo(settingName) == 0){
				
				return Convert.ToSingle(sd.m_SettingValue);
			}
		}
		
		// Missing names give 0, which callers cannot tell apart from a stored 0.
		return 0;
	}
	
	public float GetLoadingTime(string settingName){
		
		foreach (SettingData sd in m_SettingDataList){
			if (sd.m_SettingName.CompareTo(settingName) == 0){
				
				return Convert.ToSingle(sd.m_SettingValue);
			}
		}
		
		return 0f;
	}
	
	/// <summary>
	/// Reads m_SettingValue, like the other getters.
	/// </summary>
	public float GetWaitTime(string settingName){
		
		foreach (SettingData sd in m_SettingDataList){
			if (sd.m_SettingName.CompareTo(settingName) == 0){
				
				return Convert.ToSingle(sd.m_SettingValue);
			}
		}
		
		return 0;
	}
	
	public float GetValueBySettingName(string settingName){
		
		foreach (SettingData data in m_SettingDataList){
			
			if (data.m_SettingName.CompareTo(settingName) == 0){
				return Convert.ToSingle(data.m_SettingValue);
			}
		}
		
		return 0f;
	}
	
	// 캐스팅 범위	
	public int GetCastingRange(int i){
		
		// For example, i = 2 looks up the row named "CastingRange2".
		string castingName = "CastingRange" + i;
		
		foreach (SettingData sd in m_SettingDataList){
			
			if (sd.m_SettingName.CompareTo(castingName) == 0){				
				// Convert.ToInt32 needs a whole number; a value like "1.5" throws.
				return Convert.ToInt32(sd.m_SettingValue);
			}
		}
		
		return 0;
	}
	
	// 캐스팅 바 움직이기	
	public float GetCastingBarMoveSpeed(){
		
		foreach (SettingData sd in m_SettingDataList){
			
			if (sd.m_SettingName.CompareTo("CastingSpeed") == 0){				
				return Convert.ToSingle(sd.m_SettingValue);
			}
		}
		
		return 0f;
	}
	
	// 캐스팅 바 유지 시간	
	public float GetCastingWaitTime(){
		
		// Same lookup as the others, with the fixed name "CastingWaitTime".
		foreach (SettingData sd in m_SettingDataList){
			
			if (sd.m_SettingName.CompareTo("CastingWaitTime") == 0){				
				return Convert.ToSingle(sd.m_SettingValue);
			}
		}
		
		return 0f;
	}

}
