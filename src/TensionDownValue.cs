/*
 * Start loads the "gage_down" CSV into a static list of min/max/value rows. A tension reading then
 * maps to the value of the first row whose inclusive range contains it, or to null when no row
 * does. The list is shared by all instances and cleared on each Start.
 */
using UnityEngine;
using System.Collections.Generic;

public class TensionDownValue : MonoBehaviour
{
    private CSVReader m_TensionDownScript = new CSVReader();

    public static List<DownValue> m_TensionDownList = new List<DownValue>();

    void Start()
    {
        m_TensionDownList.Clear();

        TextAsset data = GLOBAL.GetBundleDocumentsData("gage_down");
        m_TensionDownScript.parse(data, false);

        for (int i = 0; i < m_TensionDownScript.row; i++)
        {
            // Row 0 is the header line.
            if (i == 0) continue;

            DownValue s_info;
            s_info = new DownValue();
            for (int j = 0; j < m_TensionDownScript.column; j++)
            {
                string str = m_TensionDownScript.get_row_array(i)[j];

                switch (j)
                {
                    case 0:
                        s_info.m_Min = str;
                        break;
                    case 1:
                        s_info.m_Max = str;
                        break;
                    case 2:
                        s_info.m_Value = str;
                        break;
                }
            }
            m_TensionDownList.Add(s_info);
        }
    }

    public string GetTensionDownValueByCurrTension(string currTension)
    {
        foreach (DownValue _deckTool in m_TensionDownList)
        {
            int minValue = System.Convert.ToInt32(_deckTool.m_Min);
            int maxValue = System.Convert.ToInt32(_deckTool.m_Max);
            // Example: currTension "12.6" becomes 12.6f, formats with "{0:0}" to "13", and so
            // matches a row with min 10 and max 20.
            int value = System.Convert.ToInt32(string.Format("{0:0}", System.Convert.ToSingle(currTension)));

            if (minValue <= value && maxValue >= value)
                return _deckTool.m_Value;
        }
        return null;
    }

}
