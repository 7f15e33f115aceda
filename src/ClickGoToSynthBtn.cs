/*
 * Opens the synth or trans panel from the item info popup, choosing by the sprite name on
 * ButtonSynth's background. OnClick is throttled by a one-second countdown that Update decreases.
 * In trans mode, an item whose sequence equals the equipped rod or float sequence is refused with
 * a message popup. Otherwise a prefab is loaded from Resources and parented under the UI anchor.
 * It is given the selected item sequence and the shared synth state, and asked to request its
 * data. The info popup is then hidden.
 */
using UnityEngine;

public class ClickGoToSynthBtn : MonoBehaviour {


    private float clickDelayCnt = 0;
	
	void Update () {

        if(clickDelayCnt > 0)
        {
            clickDelayCnt -= Time.deltaTime;
        }
	}

    GameObject Panel_Synth;
    GameObject Panel_Trans;

    void OnClick()
    {

        Debug.Log("*** ClickGoToSynthBtn.OnClick().SelectItemSeq:" + SharedObject2.GetInstance().SelectItemSeq + " clickDelayCnt:" + clickDelayCnt);
        if (clickDelayCnt > 0)
        {
            return;
        }
        // The one-second lock is set before any check, so it applies even when the click is
        // refused or the sprite matches neither mode.
        clickDelayCnt = 1.0f;

        if (GameObject.Find("UI/Camera/PanelpopupEq/ButtonSynth/Background").GetComponent<UISprite>().spriteName == "Btn_Trans_Active")
        {
            // A refusal shows text 176 in Popup_Basic and returns before any panel is created.
            if (CMyItemDetailInfo.mSeq == equipSelectInfo.mRodSeq || CMyItemDetailInfo.mSeq == equipSelectInfo.mFloatSeq)
            {
                GameObject infoPanel = GameObject.Find("Popup_Basic").transform.FindChild("Camera").gameObject;
                infoPanel.transform.FindChild("Anchor/popup_a-1/text").gameObject.GetComponent<UILabel>().text = CConvertKorean.KoreaHashTable["176"].ToString();
                infoPanel.SetActive(true);
                return;
            }
        }

        if (GameObject.Find("UI/Camera/PanelpopupEq/ButtonSynth/Background").GetComponent<UISprite>().spriteName == "Btn_Synth_Active")
        {
            Panel_Synth = (GameObject)Instantiate((GameObject)Resources.Load("2D/Prefebs/Panel_Synth"));
            Panel_Synth.name = "Panel_Synth";
            // Assigning transform.parent keeps the world transform, so scale, position and
            // rotation are set in local space afterwards.
            Panel_Synth.transform.parent = GameObject.Find("UI/Camera/Anchor").transform;
            Panel_Synth.transform.localScale = Vector3.one;
            Panel_Synth.transform.localPosition = new Vector3(0, 0, -600f);
            Panel_Synth.transform.localRotation = Quaternion.identity;
            // The component is added only when the prefab lacks it, so a CSynthPenal is always
            // present to receive mainItemSeq.
            if (Panel_Synth.GetComponent<CSynthPenal>() == null)
            {
                Panel_Synth.AddComponent<CSynthPenal>();
            }
            Panel_Synth.GetComponent<CSynthPenal>().mainItemSeq = SharedObject2.GetInstance().SelectItemSeq;
            SharedObject2.GetInstance().synthState =  SYNTH_STATE.NONE;//신스는 0
            Panel_Synth.GetComponent<CSynthPenal>().ReqestAllData();

            this.transform.parent.gameObject.SetActive(false); //일단 내정보창은 비활성화
        }
        else if (GameObject.Find("UI/Camera/PanelpopupEq/ButtonSynth/Background").GetComponent<UISprite>().spriteName == "Btn_Trans_Active")
        {
            Panel_Trans = (GameObject)Instantiate((GameObject)Resources.Load("2D/Prefebs/Panel_Trans"));
            Panel_Trans.name = "Panel_Trans";
            Panel_Trans.transform.parent = GameObject.Find("UI/Camera/Anchor").transform;
            Panel_Trans.transform.localScale = Vector3.one;
            Panel_Trans.transform.localPosition = new Vector3(0, 0, -600f);
            Panel_Trans.transform.localRotation = Quaternion.identity;
            if (Panel_Trans.GetComponent<CTransPenal>() == null)
            {
                Panel_Trans.AddComponent<CTransPenal>();
            }

            Panel_Trans.GetComponent<CTransPenal>().mainItemSeq = SharedObject2.GetInstance().SelectItemSeq;
            SharedObject2.GetInstance().synthState = SYNTH_STATE.TRANS_STATE; //트랜스는 100
            Panel_Trans.GetComponent<CTransPenal>().ReqestAllData();

            this.transform.parent.gameObject.SetActive(false); //일단 내정보창은 비활성화
        }

    }
}
