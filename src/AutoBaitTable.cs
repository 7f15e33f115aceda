/*
 * Loads the auto-bait CSV bundle document into a static list of rows on Start and looks up a
 * bait's auto speed by ID. Every field keeps the raw cell text and no numbers are parsed.
 * AutoChecker reads the list directly, so its bait check only finds a match once this Start has
 * filled the list.
 */
using UnityEngine;
using System.Collections.Generic;

//개별 정보
public class AutoBaitInfo
{
    /// <summary>
    /// Matched by string against SavedBaitID in AutoChecker and against idx in GetReelSpeed.
    /// </summary>
    public string ID;
	public string Cating_Perpect_per;
	public string Catch_Perpect_per;
	public string Catch_Great_per;
	public string Catch_Nice_per;
	public string Catch_Normal_per;
	public string Auto_Speed;
}

public class AutoBaitTable : MonoBehaviour
{
	//이 테이블의 원본 경로
    CSVReader autobait_script = new CSVReader();

    /// <summary>
    /// Static and shared; Start clears it before loading the table.
    /// </summary>
    public static List<AutoBaitInfo> AutoBaitlist = new List<AutoBaitInfo>();

    void Start()
    {
		// A second AutoBaitTable's Start would otherwise append another copy of every row.
		AutoBaitlist.Clear();
		//====== LOAD CSV FILE(UTF-8 ENCODING)
		TextAsset txt = GLOBAL.GetBundleDocumentsData("Bait_AutoList");
		autobait_script.parse(txt, false); //어스키로 읽을경우는 false 유니코드임.

		for (int i = 0; i < autobait_script.row; i++) //ROW.
		{
			if (i == 0) //0번째는 컬럼명 등이 있으므로 넘어감.
				continue;

			AutoBaitInfo autoBaitInfo = new AutoBaitInfo();

			// Fields are filled by column position. Cells past index 6 are read but not stored.
			for (int j = 0; j < autobait_script.column; j++)//COLUMN.
			{
				string column_ch = autobait_script.get_row_array(i)[j];
                //아이템 정보를 읽어들인다.
                switch (j)
                {
                    case 0:
                        autoBaitInfo.ID = column_ch;
                        break;
                    case 1:
						autoBaitInfo.Cating_Perpect_per = column_ch;
                        break;

                    case 2:
						autoBaitInfo.Catch_Perpect_per = column_ch;
                        break;

                    case 3:
						autoBaitInfo.Catch_Great_per = column_ch;
                        break;

                    case 4:
						autoBaitInfo.Catch_Nice_per = column_ch;
                        break;

                    case 5:
						autoBaitInfo.Catch_Normal_per = column_ch;
                        break;

					case 6:
						autoBaitInfo.Auto_Speed = column_ch;
                        break;
               }
            }

            AutoBaitlist.Add(autoBaitInfo);
        }
    }
	/// <summary>
	/// Linear scan that returns the Auto_Speed of the first row whose ID matches. It returns
	/// string.Empty when nothing matches, which includes the case where the list is still empty.
	/// </summary>
	public static string GetReelSpeed(string idx)
	{
		foreach (var iter in AutoBaitlist)
		{
			if (iter.ID.CompareTo(idx)==0	)
			{	
				return iter.Auto_Speed;
				
			}
		}
		return string.Empty;
	}
}
