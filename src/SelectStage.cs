/*
 * Sets up the stage-select screen when it starts. It finds the arrow buttons, the two region
 * panels and the background sprites in the UI hierarchy, reads the player's level as a string and
 * converts it to an integer. Level thresholds unlock map entries by swapping their PanelEnter and
 * PanelNot children, and move the recommendation icon toward the highest unlocked map. Last, it
 * shows the region stored in the SharedObject2 singleton through SelectArrow, which writes the
 * region back so the choice stays in shared state.
 */
using UnityEngine;
using System;

public class SelectStage : MonoBehaviour
{
    /// <summary>
    /// Map roots must be assigned in the Inspector; Start looks up children under them but never
    /// finds the maps themselves.
    /// </summary>
    public GameObject Map1;
    public GameObject Map7;
    public GameObject Map13;
    public GameObject Map19;
    public GameObject Map101;
    public GameObject Map25;
    public GameObject Map31;

    /// <summary>
    /// All six object fields from here down are reassigned in Start by path lookup, replacing any
    /// value set in the Inspector.
    /// </summary>
    public GameObject BtnArrowLeft;
    public GameObject BtnArrowRight;

    public GameObject ZoneAsia;
    public GameObject ZoneAmerica;

    public GameObject ZoneLabelSpace;
    public GameObject ZoneBackGround;

    /// <summary>
    /// True shows the Asia panel with only the right arrow, and false shows the America panel with
    /// only the left arrow. Each branch also swaps the background and title sprite names and stores
    /// region 0 or 1 in SharedObject2. It relies on the fields that Start assigns.
    /// </summary>
    public void SelectArrow(bool _flagSelectArrow)
    {
        if (_flagSelectArrow == true)
        {
            BtnArrowLeft.SetActive(false);
            BtnArrowRight.SetActive(true);
            ZoneAsia.SetActive(true);
            ZoneAmerica.SetActive(false);
            // A missing child name makes FindChild return null, and the chained call then throws.
            ZoneBackGround.transform.FindChild("Sprite (stagebg)").gameObject.GetComponent<UISprite>().spriteName = "Stage_bg_map";
            ZoneLabelSpace.transform.FindChild("Sprite (LabelSpace)").gameObject.GetComponent<UISprite>().spriteName = "bg_maptitle_asia";

            SharedObject2.GetInstance().current_region = 0;
        }
        else
        {
            BtnArrowLeft.SetActive(true);
            BtnArrowRight.SetActive(false);
            ZoneAsia.SetActive(false);
            ZoneAmerica.SetActive(true);
            ZoneBackGround.transform.FindChild("Sprite (stagebg)").gameObject.GetComponent<UISprite>().spriteName = "Stage_bg_map2";
            ZoneLabelSpace.transform.FindChild("Sprite (LabelSpace)").gameObject.GetComponent<UISprite>().spriteName = "bg_maptitle_america";

            SharedObject2.GetInstance().current_region = 1;
        }
    }

    private void Start()
    {
        // Each path starts at the root named "UI Root (2D)"; GameObject.Find returns null if that
        // object is inactive or absent, and every lookup here then throws.
        BtnArrowLeft = GameObject.Find("UI Root (2D)").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("Panel").transform.FindChild("Panel_Back").transform.FindChild("Sprite_arrow_left").gameObject;
        BtnArrowRight = GameObject.Find("UI Root (2D)").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("Panel").transform.FindChild("Panel_Back").transform.FindChild("Sprite_arrow_right").gameObject;
        ZoneAsia = GameObject.Find("UI Root (2D)").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("Panel").transform.FindChild("Panel_stage").gameObject;
        ZoneAmerica = GameObject.Find("UI Root (2D)").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("Panel").transform.FindChild("Panel_stage_world2").gameObject;
        ZoneLabelSpace = GameObject.Find("UI Root (2D)").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("Panel").transform.FindChild("Panel_Back").transform.FindChild("PanelScene").gameObject;
        ZoneBackGround = GameObject.Find("UI Root (2D)").transform.FindChild("Camera").transform.FindChild("Anchor").transform.FindChild("Panel").transform.FindChild("Panel_Back").gameObject;

        //레벨 확인해서 스테이지 입장 버튼 표출
        string lvl = GameObject.Find("SceneManager").GetComponent<CharacterInfoEx>().lvl;

        Debug.Log("lvl : " + lvl);
        // Convert.ToInt32 throws FormatException for non-numeric text and returns 0 for null,
        // which falls into the below-9 branch.
        int lvlNum = Convert.ToInt32(lvl);

        // The blocks run in order and are not exclusive, and each later threshold turns off
        // earlier icons. For level 20 the 9 block lights Map7, then the 17 block lights Map13 and
        // clears Map7.
        if (lvlNum < 9)
        {
            Map1.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(true);
            Map7.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(false);
            Map13.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(false);
            Map19.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(false);
        }

        if (lvlNum >= 9)
        {
            // Below a map's threshold its PanelEnter and PanelNot stay as the scene has them; only
            // Map101 sets the locked state explicitly.
            Map7.transform.Find("PanelEnter").gameObject.SetActive(true);
            Map7.transform.Find("PanelNot").gameObject.SetActive(false);
            Map7.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(true);

            Map1.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(false);
            Map13.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(false);
            Map19.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(false);
        }

        if (lvlNum >= 17)
        {
            Map13.transform.Find("PanelEnter").gameObject.SetActive(true);
            Map13.transform.Find("PanelNot").gameObject.SetActive(false);
            Map13.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(true);

            Map1.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(false);
            Map7.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(false);
            Map19.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(false);


        }

        if (lvlNum >= 25)
        {
            Map19.transform.Find("PanelEnter").gameObject.SetActive(true);
            Map19.transform.Find("PanelNot").gameObject.SetActive(false);
            Map19.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(true);


            Map1.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(false);
            Map7.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(false);
            Map13.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(false);
        }

        // Map101 unlocks at 32, and the later blocks do not clear its icon, so at level 35 both
        // Map101 and Map25 show it.
        if (lvlNum >= 32)
        {
            Map101.transform.Find("PanelEnter").gameObject.SetActive(true);
            Map101.transform.Find("PanelNot").gameObject.SetActive(false);
            Map101.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(true);
        }
        else
        {
            Map101.transform.Find("PanelEnter").gameObject.SetActive(false);
            Map101.transform.Find("PanelNot").gameObject.SetActive(true);
            Map101.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(false);
        }
        

        if (lvlNum >= 33)
        {
            Map25.transform.Find("PanelEnter").gameObject.SetActive(true);
            Map25.transform.Find("PanelNot").gameObject.SetActive(false);
            Map25.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(true);

            Map1.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(false);
            Map7.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(false);
            Map13.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(false);
            Map19.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(false);
        }

        // At 41 and above this block clears every icon except Map101's, which leaves Map31 and
        // Map101 lit.
        if (lvlNum >= 41)
        {
            Map31.transform.Find("PanelEnter").gameObject.SetActive(true);
            Map31.transform.Find("PanelNot").gameObject.SetActive(false);
            Map31.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(true);

            Map1.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(false);
            Map7.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(false);
            Map13.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(false);
            Map19.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(false);
            Map25.transform.FindChild("Sprite (icon_recomend)").gameObject.SetActive(false);
        }


        // Runs after the lookups above, since SelectArrow uses those fields; any region value
        // other than 0 shows America.
        if (SharedObject2.GetInstance().current_region == 0)
        {
            SelectArrow(true);
        }
        else
        {
            SelectArrow(false);


        }
    }
}
