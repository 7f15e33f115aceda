/*
 * Holds the stage's scene GameObject, written by SetStageObject and returned by GetStageObject.
 */
using UnityEngine;

public class cStageBase
{
	private	stStageInfo		m_stStageInfo;
    private GameObject		m_StageObject;

	public void	SetStageObject(GameObject pStage)
	{
		m_StageObject = pStage;
	}
	public GameObject	GetStageObject()
	{
		return m_StageObject;
	}
};
