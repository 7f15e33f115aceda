/*
 * Loads the "Language" text table once per run into the static KoreaHashTable. Keys are a running
 * count of the non-empty cells after the header row, read row by row.
 */
using System.Collections;
using UnityEngine;

public class CConvertKorean : MonoBehaviour
{
	private CSVReader		 KorScript = new CSVReader();
	public static Hashtable	   KoreaHashTable    = new Hashtable();
	private static bool        oneLimit          = false;

		
	private void Start()
	{
		if ( oneLimit == true )
			return;

		oneLimit = true;

		TextAsset textAsset1 = GLOBAL.GetBundleDocumentsData("Language");
		KorScript.parse(textAsset1, false);

		int index = 0;

		for (int row = 0; row < KorScript.row; row++)
		{
			if ( 0 == row )
				continue;

			for (int column = 0; column < KorScript.column; column++)
			{
				string tempString = KorScript.get_row_array(row)[column];

				//데이타가 없으면 패스 ( Array Length 가 어차피 동일하게 하기 위해 Dummy Text 를 넣어두었기때문임 )
				if (tempString == null) continue;
				if (tempString.Length <= 0) continue;

				// Cells "A", "", "B" get keys "0" and "1", so an empty cell shifts every later
				// key.
				KoreaHashTable[index.ToString()] = tempString;

				index++;
			}
		}
	}
}
