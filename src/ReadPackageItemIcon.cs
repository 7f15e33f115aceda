/*
 * Loads the Item_Package CSV into a static list at Start, each row pairing a package product ID
 * with an icon ID, and looks up the icon for a product ID. The list is static, so each Start
 * clears and reloads it for all instances.
 */
using UnityEngine;
using System.Collections.Generic;

public class ReadPackageItemIcon : MonoBehaviour
{
    public static List<PackageIconInfo> m_PackageIconList = new List<PackageIconInfo>();

    CSVReader m_PackageScript = new CSVReader();
    void Start()
    {
        m_PackageIconList.Clear();
        TextAsset zoneData = GLOBAL.GetBundleDocumentsData("Item_Package");

        m_PackageScript.parse(zoneData, false);
        for (int row = 0; row < m_PackageScript.row; row++)
        {
            // Row 0 is the header; only the first two columns are kept.
            if (row == 0) continue;
            PackageIconInfo newData = new PackageIconInfo();
            for (int i = 0; i < m_PackageScript.column; ++i)
            {
                string valueString = m_PackageScript.get_row_array(row)[i];
                switch (i)
                {
                    case 0: newData.m_PackageProdID = valueString; break;
                    case 1: newData.m_PackageIconID = valueString; break;
                }
            }
            m_PackageIconList.Add(newData);
        }
    }

    /// <summary>
    /// Scans in file order for the first exact string match; returns an empty string when none
    /// matches, including before any Start has filled the list.
    /// </summary>
    public string GetPackageIconByPackageProdID(string packageProdID)
    {
        foreach (PackageIconInfo data in m_PackageIconList)
        {
            if (data.m_PackageProdID == packageProdID)
            {
                return data.m_PackageIconID;
            }
        }

        return string.Empty;
    }
}
