/*
 * Start loads the "Tutorial" CSV into a list of index/text pairs, skipping the header row. Lookups
 * return the text of the first row whose index equals the given string.
 */
using UnityEngine;
using System.Collections.Generic;

public class TutorialTextInfo : MonoBehaviour
{
    private CSVReader tutorialScript = new CSVReader();

    /// <summary>
    /// Belongs to this instance, unlike a static list, and nothing here ever clears it.
    /// </summary>
    public List<TutorialData> m_TutorialDataList = new List<TutorialData>();

    void Start()
    {
        TextAsset data = GLOBAL.GetBundleDocumentsData("Tutorial");
        tutorialScript.parse(data, false);

        for (int i = 0; i < tutorialScript.row; i++)
        {
            if (i == 0) continue;

            TutorialData s_info;
            s_info = new TutorialData();
            for (int j = 0; j < tutorialScript.column; j++)
            {
                string str = tutorialScript.get_row_array(i)[j];

                switch (j)
                {
                    case 0:
                        s_info.m_Index = str;
                        break;
                    case 1:
                        s_info.m_Text = str;
                        break;
                }
            }
            m_TutorialDataList.Add(s_info);
        }
    }

    /// <summary>
    /// Returns string.Empty for an unknown index or when called before Start. The match is on the
    /// exact string, so "1" and "01" are different indexes.
    /// </summary>
    public string GetTutorialText(string textIndex)
    {
        foreach (TutorialData _tutorialData in m_TutorialDataList)
        {
            if(_tutorialData.m_Index.CompareTo(textIndex.ToString()) == 0)
            {
                return _tutorialData.m_Text;
            }
        }
        return string.Empty;
    }

}
