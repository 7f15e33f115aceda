/*
 * Builds a shared list of fish records from a text asset. Start fetches the asset by key, parses
 * it with the CSV reader, skips the header row and copies the first four columns of each remaining
 * row into a new record.
 */
using UnityEngine;
using System.Collections.Generic;

public class BundleFishInfo
{
    public string Number;
    public string Name;
    public string Landing;
    public string Collection;
}
    
public class BundleFishRotate: MonoBehaviour
{
	CSVReader bundlefish_script = new CSVReader();
    /// <summary>
    /// Static; cleared at each Start call before the rows are added again.
    /// </summary>
    public static List<BundleFishInfo> BundleFishlist = new List<BundleFishInfo>();

    void Start()

    {
        BundleFishlist.Clear();
        TextAsset t_textasset = GLOBAL.GetBundleDocumentsData("Bundle_Fish_Rotate");

        bundlefish_script.parse(t_textasset, false);

        for(int i = 0; i < bundlefish_script.row; i++)
        {
            // Row 0 is treated as a header and skipped, so a sheet with 5 rows yields 4 records.
            if(i == 0)
                continue;

            BundleFishInfo Info = new BundleFishInfo();

            for(int j=0; j< bundlefish_script.column; j++)
            {
                string name = bundlefish_script.get_row_array(i)[j];

                // Only columns 0 to 3 are mapped. Extra columns are ignored, and if the sheet has
                // fewer columns, the unmatched fields stay null.
                switch(j)
                {
                    case 0:
                        Info.Number = name;
                        break;
                    case 1:
                        Info.Name = name;
                        break;
                    case 2:
                        Info.Landing = name;
                        break;
                    case 3:
                        Info.Collection = name;
                        break;
                }
            }
            BundleFishlist.Add(Info);
        }

    }

}
