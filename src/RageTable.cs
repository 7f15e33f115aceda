/*
 * Holds a rage-gauge table read by ReadTable from a named CSV, and looks up the row for a gauge
 * value. Start fills m_GabegeValue with zeros, and the lookup returns it when no row matches.
 * ReadTable has to run before any lookup can find a row.
 */
using UnityEngine;
using System.Collections.Generic;

public class RageTable : MonoBehaviour
{
    RageTableData m_GabegeValue;

    CSVReader m_RageTableScript = new CSVReader();
    public List<RageTableData> m_RageTableList = new List<RageTableData>();

    void Start()
    {
        m_GabegeValue.m_RageValue = 0.0f;
        m_GabegeValue.m_FishTypeNormalValue = 0.0f;
        m_GabegeValue.m_FishTypeHideValue = 0.0f;
        m_GabegeValue.m_FishTypeRageValue = 0.0f;
        m_GabegeValue.m_FishTypeCrazyValue = 0.0f;
    }

    //해당 게이지에 따른 물고기 성급별 데이터 값 테이블을 얻어 온다.
    public RageTableData GetRageDataByRageGage(float rageValue)
    {
        // The gauge is formatted to two decimals, parsed back and compared for exact equality with
        // each row's value; for example, 0.456 becomes "0.46" and matches a row of 0.46. A value
        // with no row at exactly that two-decimal step returns the zero fallback.
        string roundValue = string.Format("{0:0.00}", rageValue);
        foreach (RageTableData rageData in m_RageTableList)
        {
            if (rageData.m_RageValue == System.Convert.ToSingle(roundValue))
            {
                return rageData;
            }
        }
        return m_GabegeValue;
    }

    public void ReadTable(string tableName)
    {
        m_RageTableList.Clear();
        TextAsset zoneData = GLOBAL.GetBundleDocumentsData(tableName);
        m_RageTableScript.parse(zoneData, false);

        for (int row = 0; row < m_RageTableScript.row; row++)
        {
            // Row 0 is the header. Every column up to index 4 is parsed as a float, so non-numeric
            // text throws while the table is read.
            if (row == 0) continue;
            RageTableData newData = new RageTableData();
            for (int column = 0; column < m_RageTableScript.column; ++column)
            {
                string valueString = m_RageTableScript.get_row_array(row)[column];
                switch (column)
                {
                    case 0: newData.m_RageValue = System.Convert.ToSingle(valueString); break;
                    case 1: newData.m_FishTypeNormalValue = System.Convert.ToSingle(valueString); break;
                    case 2: newData.m_FishTypeHideValue = System.Convert.ToSingle(valueString); break;
                    case 3: newData.m_FishTypeRageValue = System.Convert.ToSingle(valueString); break;
                    case 4: newData.m_FishTypeCrazyValue = System.Convert.ToSingle(valueString); break;
                }
            }
            m_RageTableList.Add(newData);
        }
    }
}
