/*
 * Start reads the aqualium_Icon CSV from the bundle into the static AquaList, one entry per row.
 * Column 0 becomes the ID, column 1 the icon name, and other columns are ignored. GetAquaIcon
 * scans the list and returns the first matching icon, or an empty string when no ID matches.
 */
using UnityEngine;
using System.Collections.Generic;

public class AquaIconTable : MonoBehaviour
{
	/// <summary>
	/// Static; cleared at each Start call before the rows are added again.
	/// </summary>
	public static List<AquaIconData> AquaList = new List<AquaIconData>();
	CSVReader Aua_script = new CSVReader();

	void Start ()
	{
		AquaList.Clear();
		TextAsset	bindata= GLOBAL.GetBundleDocumentsData("aqualium_Icon");

		Aua_script.parse(bindata , false);

		for( int i = 0; i < Aua_script.row; i++)
		{
			// Row 0 is the header row.
			if( i == 0 )
				continue;
				
			AquaIconData newdata = new AquaIconData();

			for( int j = 0; j < Aua_script.column; j++)
			{
				string atitude= Aua_script.get_row_array(i)[j];

				switch(j)
				{
					case 0: //Illust_ID
						newdata.m_AquaID= atitude;
					break;
					case 1: //UGUI_Name
						newdata.m_AquaIcon= atitude;
					break;
				}
			}
			AquaList.Add(newdata);
		}
	}

	public string GetAquaIcon(string aquaID)
	{
		foreach(AquaIconData tempdata in AquaList)
		{
			if(tempdata.m_AquaID.CompareTo(aquaID) == 0)
			{
				return tempdata.m_AquaIcon;
			}

		}
			
		return string.Empty;
	}
}
