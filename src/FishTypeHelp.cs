/*
 * Loads fish-type help text from the Fish_Type_Comment CSV bundle in Start and sorts the rows into
 * three static lists by their first column: "2", "3" and "4" map to Type1, Type2 and Type3.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// One CSV row: idx comes from column 0 and txt from column 1.
/// </summary>
public class FishTypeHelpInfo
{
	public string idx;
	public string txt;
}
/// <summary>
/// The lists are static and Start clears them before filling them again.
/// </summary>
public class FishTypeHelp : MonoBehaviour {
	public static List<FishTypeHelpInfo> Type1FishInfolist = new List<FishTypeHelpInfo>();
	public static List<FishTypeHelpInfo> Type2FishInfolist = new List<FishTypeHelpInfo>();
	public static List<FishTypeHelpInfo> Type3FishInfolist = new List<FishTypeHelpInfo>();

	CSVReader typeinfo_script=new CSVReader();


	void Start () {
		TextAsset typeinfo_Data = GLOBAL.GetBundleDocumentsData( "Fish_Type_Comment" );
		typeinfo_script.parse( typeinfo_Data, false );//CSV 파일 가르기

		Type1FishInfolist.Clear();
		Type2FishInfolist.Clear();
		Type3FishInfolist.Clear();

		// Row 0 is skipped as the header; rows with any other idx are dropped.
		for (int i=0; i<typeinfo_script.row;i++) 
		{
			//First column title
			if(i==0) 
				continue;
				
			FishTypeHelpInfo typeInfo = new FishTypeHelpInfo();
		
			// Columns past the second are read but ignored.
			for (int j=0; j<typeinfo_script.column;j++) 
			{
				string value = typeinfo_script.get_row_array(i)[j];
					
				switch( j )
				{
				case 0:
					typeInfo.idx = value;
					break;
				case 1:
					typeInfo.txt = value;
					break;
				}
			}
			if(typeInfo.idx == "2")
				Type1FishInfolist.Add( typeInfo );
			else if(typeInfo.idx == "3")
				Type2FishInfolist.Add( typeInfo );
			else if(typeInfo.idx == "4")
				Type3FishInfolist.Add( typeInfo );
		}
	}
}
