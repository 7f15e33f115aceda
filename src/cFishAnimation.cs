/*
 * Plays fish clips by index from the XML animation table, cross-fading on the Animation component.
 * Update then fires clip 1 through the asset bundle player on timers. Index 0 opens a five-second
 * intro window, and index 2 opens a 1.3-second click window. When neither window is open, an idle
 * counter reopens the click window every 5 to 9 seconds, so clip 1 repeats for as long as the
 * object runs.
 */
using System;
using UnityEngine;

public class cFishAnimation : MonoBehaviour
{
    #region Title:멤버 변수 
    private float      m_tChangeAnimation = new float();
    private float      m_tStartAniTime = new float();
    private string     m_sCurrAniname = string.Empty;
    private float      m_ClickAniPlayTime = 0f;
    private float      m_ClickAniTime = 0f;
    private float      m_FishAniDefaultTime = 4f;
    private bool       m_bStartAnimation = new bool();
    private int        m_iPlayIndex = -1;
    private string     m_fFishName = string.Empty;
    private bool       m_ClickAnimation = false;
    #endregion

    #region Title:Update
    void Update()
    {
        if (m_bStartAnimation)
        {
            // The intro window is a fixed five seconds from PlayAnimation(0). Clip 1 then plays
            // only when asset bundles are in use.
            if (m_tStartAniTime + 5.0f <= Time.time)
            {
                m_bStartAnimation = false;

                stAnimation ani = XmlDatabase.GetInstance().GetAnimationInfo(m_iPlayIndex);

                if(SharedObject2.GetInstance().m_IsAssetBundle)
                 PlayAnimationInAssetBundle(1);
            }
        }

        if (m_ClickAnimation == true)
        {
            m_ClickAniTime += Time.deltaTime;

            // Counted from when the click window opened. Clip 1 plays unless m_LandingX is set or
            // asset bundles are off, and the window closes either way.
            if (m_ClickAniTime >= 1.3f)
            {
                m_ClickAniTime = 0f;

                if(!SharedObject2.GetInstance().m_LandingX && SharedObject2.GetInstance().m_IsAssetBundle)
                    PlayAnimationInAssetBundle(1);

                m_ClickAnimation = false;
            }
        }

        // The idle counter runs only while both windows are closed, so it restarts from 0 after
        // each click window.
        if (m_bStartAnimation == false && m_ClickAnimation == false)
        {
            m_ClickAniPlayTime += Time.deltaTime;

            if (m_ClickAniPlayTime >= m_FishAniDefaultTime)
            {
                m_ClickAnimation = true;
                m_ClickAniPlayTime = 0f;
                // The integer Range excludes 10, so the next idle gap is a whole 5 to 9 seconds.
                m_FishAniDefaultTime = UnityEngine.Random.Range(5, 10);
            }
        }
    }
    #endregion

    #region Title:PlayAnimationInAssetBundle
    public void PlayAnimationInAssetBundle(int iAniIndex)
    {
        GameObject.Find("SceneManager").GetComponent<AssetBundleLoad>().PlayAnimation(iAniIndex);
    }
    #endregion

    #region Title:PlayAnimation
    public void PlayAnimation(int iAniIndex)
    {
        stAnimation Ani = XmlDatabase.GetInstance().GetFishAnimationInfo(iAniIndex);
        #region Title:예외처리
        // The index is stored before the null check, so it is kept even when the table has no
        // entry.
        m_iPlayIndex = iAniIndex;
        if (Ani == null)
            return;
        #endregion

        bool bLoop   = Ani.m_bLoop;
        m_sCurrAniname = Ani.m_sAnimationName[0];

        AnimationClip animClip = base.GetComponent<Animation>().GetClip(m_fFishName + "_" + m_sCurrAniname);

        if (iAniIndex == 0)
        {
            // GetClip returns null for an unknown name, and reading length on it would throw. Only
            // index 0 reads it.
            m_tChangeAnimation = animClip.length;
            m_tStartAniTime = Time.time;
            m_bStartAnimation = true;
        }

        if (iAniIndex == 2)
        {
            m_ClickAnimation = true;
        }

        // The clip name is m_fFishName, an underscore and the first animation name from the table
        // entry.
        base.GetComponent<Animation>().CrossFade(m_fFishName + "_" + m_sCurrAniname);
    }
    #endregion
}
