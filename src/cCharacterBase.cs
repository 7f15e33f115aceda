/*
 * Stores one character's stats in a stCharacterInfo and wraps its scene GameObject. The getters
 * and setters read and write that record directly. SetCharacterObject attaches
 * cCharacterAnimation, and the PlayAnimation and GetCurAninameIndex calls are forwarded to it.
 * SetCharacterObject must be called before the position, parent and animation methods, which all
 * dereference m_CharacterObject.
 */
using UnityEngine;

public class cCharacterBase
{
    private stCharacterInfo m_stCharacterInfo;
    private GameObject      m_CharacterObject;
    public stCharacterItem m_CharacterItem;


    void Start()
    {
        m_stCharacterInfo = new stCharacterInfo();
    }

    public void SetCharacterName(string name)
    {
        m_stCharacterInfo.m_sCharacterID    = name;
    }

    public string GetCharacterName()
    {
        return m_stCharacterInfo.m_sCharacterID;
    }

    public bool GetGender()
    {
        return m_stCharacterInfo.m_bGender;
    }

    public void SetGender(bool bGender)
    {
        m_stCharacterInfo.m_bGender = bGender;
    }

    public int GetExp()
    {
        return m_stCharacterInfo.m_iExp;
    }
    
    public void SetExp(int iExp)
    {
        m_stCharacterInfo.m_iExp = iExp;
    }

    public int GetLevel()
    {
        return m_stCharacterInfo.m_iLevel;
    }

    public void SetLevel(int iLevel)
    {
        m_stCharacterInfo.m_iLevel = iLevel;
    }

    public float GetAttack()
    {
        return m_stCharacterInfo.m_iAttack;
    }
    
    public void SetAttack(float iAttack)
    {
        m_stCharacterInfo.m_iAttack = iAttack;
    }

    public int GetMagic()
    {
        return m_stCharacterInfo.m_iMagic;
    }

    public void SetMagic(int iMagic)
    {
        m_stCharacterInfo.m_iMagic = iMagic;
    }

    public int GetControl()
    {
        return m_stCharacterInfo.m_iControl;
    }

    public void SetControl(int iControl)
    {
        m_stCharacterInfo.m_iControl = iControl;
    }

    public int GetHp()
    {
        return m_stCharacterInfo.m_iHp;
    }

    public void SetHp(int iHp)
    {
        m_stCharacterInfo.m_iHp = iHp;
    }

    public int GetLuck()
    {
        return m_stCharacterInfo.m_iLuck;
    }

    public void SetLuck(int iLuck)
    {
        m_stCharacterInfo.m_iLuck = iLuck;
    }

    /// <summary>
    /// The object is stored before AddComponent because cCharacterAnimation.Awake runs as the
    /// component is added to an active object, and it reads the character object back through
    /// GameDataObject's m_MyCharacter.
    /// </summary>
    public void SetCharacterObject(GameObject pChar)
    {
        m_CharacterObject = pChar;

		m_CharacterObject.AddComponent("cCharacterAnimation");
    }

    public GameObject GetCharacterObject()
    {
        return m_CharacterObject;
    }

    public void SetPosition(Vector3 vPos)
    {
        m_CharacterObject.transform.position = vPos;
    }

    public Vector3 GetPosition()
    {
        return m_CharacterObject.transform.position;
    }

    public void SetParent(Transform pParent)
    {
        m_CharacterObject.transform.parent = pParent;
    }

    public stCharacterItem GetCharacterItem()
    {
        return m_CharacterItem;
    }

    public void PlayAnimation(int iAniIndex)
    {
        // Fetches, by type name, the component added in SetCharacterObject, so calls made before
        // that method has run fail here.
        cCharacterAnimation pCharAni = (cCharacterAnimation)m_CharacterObject.GetComponent("cCharacterAnimation");
        pCharAni.PlayAnimation(iAniIndex);
    }

    /// <summary>
    /// Returns the last index started by cCharacterAnimation.PlayAnimation, or -1 if none has
    /// started yet.
    /// </summary>
    public int GetCurAninameIndex()
    {
        cCharacterAnimation pCharAni = (cCharacterAnimation)m_CharacterObject.GetComponent("cCharacterAnimation");
        return pCharAni.GetCurAninameIndex();
    }
}
