/*
 * Keeps one cCharacter as a lazily created singleton and, in Initialize, makes it the in-game
 * player character. It registers itself as GameDataObject.m_MyCharacter and copies name, level and
 * exp from the first created-character entry, with attack taken from the status totals. It then
 * binds an existing base_m or base_w scene object and places it at the camera's CharPos.
 */
using UnityEngine;
using System;

public class cCharacter : cCharacterBase
{
	private static cCharacter _instance = null;
	
	public static cCharacter GetInstance()
	{
		if( _instance == null )
			_instance = new cCharacter();
		
		return _instance;
	}
	
	/// <summary>
	/// The first instance constructed becomes the singleton; a later new cCharacter() does not
	/// replace it.
	/// </summary>
	public cCharacter()
	{
		if( _instance == null )
			_instance = this;
	}
	
	public void Initialize()
	{
		if( _instance == null )
			_instance = this;
		
		bool male = true;
		
		int iStage = 1;
		string csStage = "Stage" + iStage;
		
		for(int icharacter=0; icharacter<1; icharacter++)
		{
			// Any gender other than "M" or "F" keeps male true but leaves newObj null.
			if(SharedObject2.GetInstance().CharacterGender == "M")
			{
				male = true;
			}
			else if(SharedObject2.GetInstance().CharacterGender == "F")
			{
				male = false;
			}
			
			// The camera is enabled first because GameObject.Find only sees active objects, and
			// the next line looks up Main Camera.
			GameObject.Find("Ingame").GetComponent<Ingame>().m_MainCamera.SetActive(true);
			
			GameObject CharPos = GameObject.Find("Main Camera").transform.Find("CharPos").gameObject;
			
			GameDataObject.GetInstance().m_MyCharacter = this;
			
			GameDataObject.GetInstance().m_MyCharacter.SetGender(male);
			GameDataObject.GetInstance().m_MyCharacter.SetCharacterName(GameDataObject.GetInstance().m_stCreateCharacterInfo[icharacter].m_sCharacterID);
			GameDataObject.GetInstance().m_MyCharacter.SetLevel(GameDataObject.GetInstance().m_stCreateCharacterInfo[icharacter].m_iLevel);
			GameDataObject.GetInstance().m_MyCharacter.SetAttack(Convert.ToSingle(CCharacterStatusInfo.Total.Atk));
			GameDataObject.GetInstance().m_MyCharacter.SetExp(GameDataObject.GetInstance().m_stCreateCharacterInfo[icharacter].m_iExp);
			
			// Jira 946 관련 :: 동적으로 캐릭터 만들지 않고 수정.
			GameObject newObj = null;
			if(SharedObject2.GetInstance().CharacterGender == "M")
			{
				newObj = GameObject.Find("base_m");
			}
			else if(SharedObject2.GetInstance().CharacterGender == "F")
			{
				newObj = GameObject.Find("base_w");
			}
			
			SetCharacterObject(newObj);

			GameDataObject.GetInstance().m_MyCharacter.SetPosition(CharPos.transform.position);
			
			SetCharacterItem();
			
			break;
		}
	}

	public void SetCharacterItem()
	{
	}	
	
	public void CreateFloatItem(int iIndex)
	{
		m_CharacterItem.m_Float = new cFloat(iIndex);
	}
	
} //end class
