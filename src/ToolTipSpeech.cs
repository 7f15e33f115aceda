/*
 * Reads the "StageTip" CSV into a static list of ToolTipInfo rows and serves two text lookups over
 * it: one by region and stage, one by entry level. Both return string.Empty when nothing matches
 * or when Start has not yet filled the list.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds one CSV row: columns 0 to 3 fill idx, idx2, enterlevel and text in that order, and any
/// further columns are ignored.
/// </summary>
public class ToolTipInfo
{
    public string idx;
    public string idx2;
    public string enterlevel;
    public string text;
}

public class ToolTipSpeech : MonoBehaviour
{
    private CSVReader tooltip_script = new CSVReader();

    public static List<ToolTipInfo> ToolTiplist = new List<ToolTipInfo>();

    /// <summary>
    /// Start clears the static list before loading it. Both lookups return the first match.
    /// </summary>
    void Start()
    {
        ToolTiplist.Clear();
        TextAsset data = GLOBAL.GetBundleDocumentsData("StageTip");
        tooltip_script.parse(data, false);

        for (int i = 0; i < tooltip_script.row; i++)
        {
            // Skips the header row.
            if (i == 0) continue;

            ToolTipInfo info = new ToolTipInfo();
            for (int j = 0; j < tooltip_script.column; j++)
            {
                string str = tooltip_script.get_row_array(i)[j];

                switch (j)
                {
                    case 0:
                        info.idx = str;
                        break;
                    case 1:
                        info.idx2 = str;
                        break;
                    case 2:
                        info.enterlevel = str;
                        break;
                    case 3:
                        info.text = str;
                        break;

                   
                }
            }
            ToolTiplist.Add(info);
        }
    }


    /// <summary>
    /// Compares the stored strings with the plain decimal form of the ints, so a cell written "05"
    /// never matches stage 5.
    /// </summary>
    public string GetTooltipRegionStage(int _region, int _stage)
    {
        foreach (ToolTipInfo _tooltip in ToolTiplist)
        {
            if(_tooltip.idx.CompareTo(_region.ToString()) == 0 && _tooltip.idx2.CompareTo(_stage.ToString()) == 0)
            {
                return _tooltip.text;
            }
        }
        return string.Empty;
    }
    /// <summary>
    /// Matches on enterlevel alone, ignoring idx and idx2.
    /// </summary>
    public string GetTooltip(int level)
    {
        foreach (ToolTipInfo _tooltip in ToolTiplist)
        {
            if(_tooltip.enterlevel.CompareTo(level.ToString()) == 0)
            {
                return _tooltip.text;
            }
        }
        return string.Empty;
    }
}
