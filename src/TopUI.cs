/*
 * Copies the player's currency, level, id and experience from the CharacterInfoEx on the
 * SceneManager object into NGUI labels, a slider and level-digit sprites. ResetUserData runs after
 * each scene load except index 13, and can also be called directly. Each widget is looked up by
 * child name and skipped when absent, so the script works on panels that show only some of these
 * values.
 */
using UnityEngine;
using System;

public class TopUI : MonoBehaviour
{
    /// <summary>
    /// Unity calls this after a scene loads and passes that scene's build index.
    /// </summary>
    void OnLevelWasLoaded(int level)
    {
        if (level != 13) //일상화면 예외처리
        {
            ResetUserData();
        }
    }
	
    void OnEnable()
    {
    
    }

    /// <summary>
    /// Currency labels sit under the UserData object's Panel_userdata, while the level, id and
    /// experience widgets are children of this object. SceneManager and its component are found
    /// again on every use, so the values shown are those current at call time.
    /// </summary>
    public void ResetUserData()
    {
        //현재 gold, cash, coupon 정보
        GameObject panel_userData = GameObject.Find("UserData").GetComponent<UserData>().Panel_userdata.gameObject;

        if (panel_userData.transform.FindChild("Label_gold") != null)
        {
            panel_userData.transform.FindChild("Label_gold").gameObject.GetComponent<UILabel>().text = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().gold;
        }
        if(panel_userData.transform.FindChild("Label_cash") != null)
        {
            panel_userData.transform.FindChild("Label_cash").gameObject.GetComponent<UILabel>().text = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().cash;
        }
        if(panel_userData.transform.FindChild("Label_coupon") != null)
        {
            panel_userData.transform.FindChild("Label_coupon").gameObject.GetComponent<UILabel>().text = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().ench;
        }

        //캐릭터 정보
        if (transform.FindChild("Sprite (Lv.1)") != null)
        { 
            SetLevelSprite();
        }
        if (transform.FindChild("Label_level") != null)
        {
            transform.FindChild("Label_level").gameObject.GetComponent<UILabel>().text = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl;
        }
        if (transform.FindChild("Label_id") != null)
        {
            transform.FindChild("Label_id").gameObject.GetComponent<UILabel>().text = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().char_id;
        }
        
        // Level, max experience and experience default to 0 when their strings are null. A
        // non-null string that is not a number throws from Convert.
        int myLevelValue = 0;
        if(GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl != null)
        {
            myLevelValue = Convert.ToInt32(GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl);
        }

        float maxExp = 0;
        if(GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().m_MaxExp != null)
        {
            maxExp = Convert.ToSingle(GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().m_MaxExp);
        }

        string stringExp = string.Empty;
        float myExp = 0;
        if(GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().exp != null)
        {
            stringExp = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().exp;
            Debug.Log("exp = " + stringExp);
            Debug.Log("exp : " + stringExp);
            myExp = Convert.ToSingle(stringExp);
        }

        if (transform.FindChild("Progress Bar") != null)
        {
            // Example: exp "30" and m_MaxExp "120" give 0.25 here, and "25.00" in Label_exp below.
            transform.FindChild("Progress Bar").gameObject.GetComponent<UISlider>().sliderValue = Convert.ToSingle( myExp/ maxExp);
        }

        if (transform.FindChild("Label_exp") != null)
        {   
            float pgValue = (float)((myExp / maxExp) * 100.0f);
            transform.FindChild("Label_exp").gameObject.GetComponent<UILabel>().text = string.Format("{0:0.00}", pgValue);
        }
    }

    /// <summary>
    /// Shows the level as digit sprites: one sprite below 10, otherwise a tens sprite and a ones
    /// sprite. Level 7 gives "font_level_7"; level 23 gives "font_level_2" and "font_level_3".
    /// </summary>
    private void SetLevelSprite()
    {
        if (GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl != null)
        {
            int level = Convert.ToInt32(GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl);

            int levelTen = level / 10; //10의 자리
            int levelOne = level % 10; //1의 자리
            // Hides all three sprites first, so the layout left by an earlier level does not stay
            // visible.
            InitLevelSprite();

            if (levelTen <= 0)
            {
                transform.FindChild("Sprite (Lv.1)").gameObject.SetActive(true);
                transform.FindChild("Sprite (Lv.1)").GetComponent<UISprite>().spriteName = "font_level_" + level;

            }
            else
            {
                transform.FindChild("Sprite (Lv.10_1)").gameObject.SetActive(true);
                transform.FindChild("Sprite (Lv.10_2)").gameObject.SetActive(true);
                transform.FindChild("Sprite (Lv.10_1)").GetComponent<UISprite>().spriteName = "font_level_" + levelTen;
                transform.FindChild("Sprite (Lv.10_2)").GetComponent<UISprite>().spriteName = "font_level_" + levelOne;
            }
        }
    }
    /// <summary>
    /// All three children must exist, because each lookup result is used without a check.
    /// </summary>
    private void InitLevelSprite()
    {
        transform.FindChild("Sprite (Lv.1)").gameObject.SetActive(false);
        transform.FindChild("Sprite (Lv.10_1)").gameObject.SetActive(false);
        transform.FindChild("Sprite (Lv.10_2)").gameObject.SetActive(false);
    }
}
