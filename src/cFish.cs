/*
 * Fish built on cFishBase. The int constructor stores the attack start value and creates the
 * fighting object. PlayAnimation forwards to the landing fish's cFishAnimation.
 */
using UnityEngine;


public class cFish : cFishBase
{
    #region Title:생성자
    public cFish(int iPer) : base()
    {
        m_iStartAttack = iPer;
        CreateFightingObject();
    }

    public cFish() : base()
    {

    }
    #endregion

    #region Title:PlayAnimation
    public void PlayAnimation(int iAniIndex)
    {
        cFishAnimation FishAni = (cFishAnimation)GetLandingFish().GetComponent("cFishAnimation");
        FishAni.PlayAnimation(iAniIndex);
    }
    #endregion
}
