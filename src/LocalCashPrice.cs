/*
 * Loads the Price_Table document into a static list of LocalCashInfo rows on Start and answers
 * price lookups by index for iOS, Google and nstore. Columns 0 to 6 of each row map in order onto
 * the LocalCashInfo fields.
 */
using UnityEngine;
using System.Collections.Generic;


public class LocalCashInfo
{
	public string idx;
	public string ioscash;
	public string iosprice;
	public string googlecash;
	public string googleprice;
	public string nstorecash;
	public string nstoreprice;
};

public class LocalCashPrice : MonoBehaviour
{
	/// <summary>
	/// Static, so every LocalCashPrice instance reads from and appends to the same list.
	/// </summary>
	public static List<LocalCashInfo> LocalCashlist = new List<LocalCashInfo>();

	private CSVReader localcash_script = new CSVReader();

	void Start()
	{
		TextAsset asset = GLOBAL.GetBundleDocumentsData("Price_Table");
		localcash_script.parse(asset, false);

		for (int i = 0; i < localcash_script.row; i++)
		{
			// Row 0 is skipped; columns past 6 are ignored and missing ones leave their field
			// null.
			if (i == 0) continue;

			LocalCashInfo tmpcs = new LocalCashInfo();

			for (int j = 0; j < localcash_script.column; j++)
			{
				string localinfo = localcash_script.get_row_array(i)[j];
			
				switch (j)
				{
					case 0:
					tmpcs.idx = localinfo;   break;

					case 1:
					tmpcs.ioscash = localinfo;   break;

					case 2:
					tmpcs.iosprice = localinfo;   break;

					case 3:
					tmpcs.googlecash = localinfo;   break;

					case 4:
					tmpcs.googleprice = localinfo;   break;
					
					case 5:
					tmpcs.nstorecash = localinfo;   break;

					case 6:
					tmpcs.nstoreprice = localinfo;   break;

				} // switch end
			} // for j end

			//메모리 등록.
			LocalCashlist.Add(tmpcs);

		}//for i end
	}

	public string GetiOSPrice(string cash)
	{
		// A linear scan that returns the first row whose idx compares equal to cash, or
		// string.Empty when none does; the Google and nstore lookups work the same way.
		foreach (LocalCashInfo l in LocalCashlist)
		{
			if (l.idx.CompareTo(cash) == 0)
			{
				return l.iosprice;
			}
		}

		return string.Empty;
	}
	
	public string GetGooglePrice(string cash)
	{
		foreach (LocalCashInfo l in LocalCashlist)
		{
			if (l.idx.CompareTo(cash) == 0)
			{
				return l.googleprice;
			}
		}
		
		return string.Empty;
	}
	
	public string GetNstorePrice(string cash)
	{
		foreach (LocalCashInfo l in LocalCashlist)
		{
			if (l.idx.CompareTo(cash) == 0)
			{
				return l.nstoreprice;
			}
		}
		
		return string.Empty;
	}
}
