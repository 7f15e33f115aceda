/*
 * Holds a rage-change table read by ReadTable and looks up a value by type name and fish distance.
 * Rows keep their fields as strings. GetRageValueByMeter rounds the distance to a whole number and
 * finds the first row with matching type and meter. It returns that row's value parsed as a float,
 * negated when PlusMinus is "0", and returns 0 when nothing matches.
 */
using UnityEngine;
using System.Collections.Generic;

public class RageValueTable : MonoBehaviour
{
    RageValueTableData m_GabegeValue;

    CSVReader m_RageValueTableScript = new CSVReader();
    public List<RageValueTableData> m_RageValueTableList = new List<RageValueTableData>();

    void Start()
    {
        m_GabegeValue.m_RageValueType = string.Empty;
        m_GabegeValue.m_FishMeter = string.Empty;
        m_GabegeValue.m_RageValue = string.Empty;
        m_GabegeValue.m_PlusMinus = string.Empty;
    }

    //물고기 거리에 따른 정보를 리턴
    public float GetRageValueByMeter(string valueType, float meter)
    {
        // "{0:0}" rounds to the nearest whole number; for example, 12.6 gives "13", which has to
        // equal the row's meter text exactly, so a row written as "13.0" would not match.
        string roundValue = string.Format("{0:0}", meter);
        foreach (RageValueTableData rageData in m_RageValueTableList)
        {
            if (rageData.m_FishMeter == roundValue && rageData.m_RageValueType == valueType)
            {

                // For example, a row value of "0.5" with PlusMinus "0" returns -0.5; any other
                // PlusMinus text returns 0.5.
                if (rageData.m_PlusMinus == "0")        // 증가시킬 값이면 마이너스로 바꿔 증가하지 않도록 함.
                {
                    if (valueType == "Fish_Holding_Rage_Inc")
                    {
                        Debug.Log("Fish_Holding_Rage_Inc = " + System.Convert.ToSingle(rageData.m_RageValue));
                    }

                    return System.Convert.ToSingle(rageData.m_RageValue) * -1.0f;
                }
                else
                {
                    return System.Convert.ToSingle(rageData.m_RageValue);
                }
            }
        }
        //물고기 거리에 따른 정보 없음. 0 값 리턴.
        return 0.0f;
    }

    public void ReadTable(string tableName)
    {
        m_RageValueTableList.Clear();
        TextAsset zoneData = GLOBAL.GetBundleDocumentsData(tableName);
        m_RageValueTableScript.parse(zoneData, false);

        for (int row = 0; row < m_RageValueTableScript.row; row++)
        {
            // Row 0 is the header and columns past index 3 are ignored. Values are stored
            // unparsed, so bad numbers only throw later, when a lookup converts them.
            if (row == 0) continue;
            RageValueTableData newData = new RageValueTableData();
            for (int column = 0; column < m_RageValueTableScript.column; ++column)
            {
                string valueString = m_RageValueTableScript.get_row_array(row)[column];
                switch (column)
                {
                    case 0: newData.m_RageValueType = valueString; break;
                    case 1: newData.m_FishMeter = valueString; break;
                    case 2: newData.m_RageValue = valueString; break;
                    case 3: newData.m_PlusMinus = valueString; break;
                }
            }
            m_RageValueTableList.Add(newData);
        }
    }
}
