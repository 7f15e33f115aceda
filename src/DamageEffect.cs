/*
 * Pairs an effect GameObject with a float lifetime. The second struct has the same shape with
 * suffixed field names.
 */
using UnityEngine;

public struct DamageEffect
{
    //#DamageEffectObject
    public GameObject m_EffectObj;
    //#DamageEffectLifeTime
    public float m_EffectLifeTime;
}


public struct DamageEffect_Perfect
{
    //#데미지이펙트오브젝트
    public GameObject m_EffectObj_Perfect;
    //#데미지이펙트라이프타임
    public float m_EffectLifeTime_Perfect;
}
