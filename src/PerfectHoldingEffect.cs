using UnityEngine;

// 퍼펙트 찌 홀딩에 대한 이펙트 구조체이다 
struct PerfectHoldingEffect 
{
    // #PerfectHoldEffectObj
    public GameObject m_EffectObj;
    // #PerfectHoldEffectLifeTime
    public float m_Time ; 
}
