/*
 * At start, picks a random tip number from the scene's LoadingTipTable, stores it as a string in
 * SharedObject2, and shows that tip's text in the panel's label.
 */
using UnityEngine;
using System;

public class ShowLodingTip : MonoBehaviour {

    private LoadingTipTable m_LoadingTip;
    public GameObject m_LoadingTipPenal;

    void Start()
    {
        m_LoadingTip = GameObject.Find("SceneManager").GetComponent<LoadingTipTable>();
        int TipSize = m_LoadingTip.GetLoadingTipSize();
        // Integer Range excludes TipSize, so a size of 10 gives 1 to 9.
        int RandomTip = UnityEngine.Random.Range(1, TipSize);
        SharedObject2.GetInstance().m_LoadingTipIndex = Convert.ToString(RandomTip);

        string m_sTip = m_LoadingTip.GetLoadingTip(SharedObject2.GetInstance().m_LoadingTipIndex);
        m_LoadingTipPenal.GetComponent<UILabel>().text = m_sTip;
    }
    
}
