/*
 * Prefixes a UILabel's text with a color tag and sets its outline color once after each enable. It
 * picks green tones when the visible currency sprite is "icon_cash" and yellow tones otherwise.
 * OnEnable arms a flag, and the next Update that finds untagged text applies the color and clears
 * the flag.
 */
using UnityEngine;

public class ChangeColorInShop : MonoBehaviour
{
    public GameObject m_MoneyObjSprite1;
    public GameObject m_MoneyObjSprite2;

    /// <summary>
    /// Set by OnEnable and cleared after the color is applied, so the tag is added at most once per
    /// enable.
    /// </summary>
    bool m_OneFlage = false;

    string m_TextColor = "[5dae44]";
    int m_OutLineR = 21;
    int m_OutLineG = 38;
    int m_OutLineB = 9;

    void OnEnable()
    {
        m_OneFlage = true;
    }

    void Update()
    {
        if( m_OneFlage )
        {
            string szText = GetComponent<UILabel>().text;
            // A leading '[' is taken as an existing tag. Returning here leaves the flag set, so
            // the check repeats next frame and a second tag is never stacked.
            bool Check = szText.StartsWith( "[" );

            if( Check )
            {
                return;
            }

            string color;
            string szSprite = string.Empty;
            if( m_MoneyObjSprite1 != null )
            {
                if( m_MoneyObjSprite1.activeSelf )
                {
                    szSprite = m_MoneyObjSprite1.GetComponent<UISprite>().spriteName;
                }
            }

            // If both sprites are active, the second one's name wins because it is read last. If
            // neither is active, the name stays empty and the yellow branch is chosen.
            if( m_MoneyObjSprite2 != null )
            {
                if( m_MoneyObjSprite2.activeSelf )
                {
                    szSprite = m_MoneyObjSprite2.GetComponent<UISprite>().spriteName;
                }
            }

            if( szSprite == "icon_cash")
            {
                color = "0";
            }
            else
            {
                color = "1";
            }

            if (color == "0")
            {
                m_TextColor = "[5dae44]";
                m_OutLineR = 21;
                m_OutLineG = 38;
                m_OutLineB = 9;
            }
            else
            {
                m_TextColor = "[f4ff4b]";
                m_OutLineR = 69;
                m_OutLineG = 61;
                m_OutLineB = 24;
            }

            string strText = GetComponent<UILabel>().text;
            GetComponent<UILabel>().text = m_TextColor + strText;
            // Outline bytes are scaled to 0..1, e.g. 21 / 255 ≈ 0.082 for red in the green case.
            GetComponent<UILabel>().effectColor = new Color(System.Convert.ToSingle(m_OutLineR) / 255.0f, System.Convert.ToSingle(m_OutLineG) / 255.0f, System.Convert.ToSingle(m_OutLineB) / 255.0f);

            m_OneFlage = false;
        }
    }
} //public class ChangeColorInShop : MonoBehaviour
