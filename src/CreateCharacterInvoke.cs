/*
 * Forwards an NGUI click to the scene's CreateCharacter component, choosing the handler by the
 * trigger set in the Inspector; the object named "CreateCharacter" is looked up again on every
 * click.
 */
using UnityEngine;

public class CreateCharacterInvoke : MonoBehaviour {

	/// <summary>
	/// Unity stores enum fields by their number, so changing these values would change which
	/// handler existing buttons call.
	/// </summary>
	public enum Trigger {
		OnClickedCreateMaleBtn = 0,
		OnClickedCreateFemaleBtn = 1,
		OnClickedConfirmMaleBtn = 2,
		OnClickedCreateMaleCancelBtn = 3,
		OnClickedConfirmFemaleBtn = 4,
		OnClickedCreateFemaleCancelBtn = 5,
	}
	
	public Trigger trigger;
	
	void OnClick ()
	{
		CreateCharacter createCharacter = (CreateCharacter)GameObject.Find("CreateCharacter").GetComponent("CreateCharacter");
		
		if (enabled && trigger == Trigger.OnClickedCreateMaleBtn)
		{
			createCharacter.OnClickedCreateMaleBtn();
		}
		else if (enabled && trigger == Trigger.OnClickedCreateFemaleBtn)
		{
			createCharacter.OnClickedCreateFemaleBtn();
		}
		else if (enabled && trigger == Trigger.OnClickedConfirmMaleBtn)
		{
			createCharacter.OnClickedConfirmMaleBtn();
			// Set right after the confirm call returns, whatever its name checks decided.
			SharedObject2.GetInstance().IsCharacterCreate = true;
		}
		else if (enabled && trigger == Trigger.OnClickedConfirmFemaleBtn)
		{
			createCharacter.OnClickedConfirmFemaleBtn();
			SharedObject2.GetInstance().IsCharacterCreate = true;
		}
		else if (enabled && trigger == Trigger.OnClickedCreateMaleCancelBtn)
		{
			createCharacter.OnClickedMaleCancelBtn();
		}
		else if (enabled && trigger == Trigger.OnClickedCreateFemaleCancelBtn)
		{
			createCharacter.OnClickedFemaleCancelBtn();
		}
	}
}
