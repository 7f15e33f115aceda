using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Loads the aquarium backgrounds ("aqualium_Back": ID, Back) into a static list.
/// </summary>
public class AquaBackTable : MonoBehaviour
{
	public static List<AquaBackInfo> AquaBacklist = new List<AquaBackInfo>();
	CSVReader back_script = new CSVReader();

	void Start()
	{
		AquaBacklist.Clear();

		back_script.parse(GLOBAL.GetBundleDocumentsData("aqualium_Back"), false);
		// Row 0 is the header.
		for (int i = 1; i < back_script.row; i++)
		{
			AquaBackInfo info = new AquaBackInfo();
			info.ID = back_script.get_row_array(i)[0];
			info.Back = back_script.get_row_array(i)[1];
			AquaBacklist.Add(info);
		}
	}
}
