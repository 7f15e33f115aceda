/*
 * Loads the perfecthold CSV into a static list at Start and maps a hold value to the first row
 * whose Min to Max range contains it. Because the list is static, all instances share it, and each
 * Start clears and reloads it. The lookup returns that row's down value, hold type and cool time,
 * or "0" for all three when no range matches.
 */
using UnityEngine;
using System.Collections.Generic;

public class PerfectHold : MonoBehaviour
{

    public static List<PerfectHoldData> m_PerfectHoldList = new List<PerfectHoldData>();
    CSVReader m_PerfectHoldScript = new CSVReader();

    void Start()
    {
        m_PerfectHoldList.Clear();
        TextAsset zoneData = GLOBAL.GetBundleDocumentsData("perfecthold");
        m_PerfectHoldScript.parse(zoneData, false);
        for (int row = 0; row < m_PerfectHoldScript.row; row++)
        {
            // Row 0 is the header and is skipped; columns past index 4 are ignored, and all fields
            // are kept as strings.
            if (row == 0) continue;
            PerfectHoldData newData = new PerfectHoldData();
            for (int i = 0; i < m_PerfectHoldScript.column; ++i)
            {
                string valueString = m_PerfectHoldScript.get_row_array(row)[i];
                switch (i)
                {
                    case 0: newData.m_HoldType = valueString; break;
                    case 1: newData.m_Min = valueString; break;
                    case 2: newData.m_Max = valueString; break;
                    case 3: newData.m_CoolTime = valueString; break;
                    case 4: newData.m_DownValue = valueString; break;
                }
            }
            m_PerfectHoldList.Add(newData);
        }
    }

    public PerfectDownValueType GetPerfectHoldValueByCurrHoldValue(string currHoldValue)
    {
        PerfectDownValueType m_PerfectDownValue;
        m_PerfectDownValue.m_DownValue = "0";
        m_PerfectDownValue.m_HoldType = "0";
        m_PerfectDownValue.m_HoldingCoolTime = "0";

        // Ranges include both ends and are tried in file order, so on overlap the earlier row
        // wins; for example, rows 0–10 and 10–20 with value 10 return the first. Convert.ToSingle
        // throws on non-numeric text, in either a row or currHoldValue.
        foreach (PerfectHoldData data in m_PerfectHoldList)
        {
            float maxValue = System.Convert.ToSingle(data.m_Max);
            float minValue = System.Convert.ToSingle(data.m_Min);
            float holdingValue = System.Convert.ToSingle(currHoldValue);
            if (holdingValue <= maxValue && holdingValue >= minValue)
            {
                PerfectDownValueType tmp;
                tmp.m_DownValue = data.m_DownValue;
                tmp.m_HoldType = data.m_HoldType;
                tmp.m_HoldingCoolTime = data.m_CoolTime;
                return tmp;
            }
        }
        return m_PerfectDownValue;
    }
}
