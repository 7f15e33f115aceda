// Stand-in for NGUI 2.x controls (UIButton, UIImageButton, UICheckbox, UISlider, UIPopupList, UIButtonMessage, AnimatedColor): they keep their values and answer the OnClick message; nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour {}

public class UIImageButton : MonoBehaviour
{
	public UISprite target;
}

public class UICheckbox : MonoBehaviour
{
	public GameObject eventReceiver;
	public string functionName = "OnActivate";

	bool mChecked;

	// A change is sent to eventReceiver's functionName.
	public bool isChecked
	{
		get { return mChecked; }
		set
		{
			if (mChecked == value) return;
			mChecked = value;
			if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
				eventReceiver.SendMessage(functionName, mChecked, SendMessageOptions.DontRequireReceiver);
		}
	}

	void OnClick() { isChecked = !isChecked; }
}

public class UISlider : MonoBehaviour
{
	public float sliderValue = 1f;
}

public class UIPopupList : MonoBehaviour
{
	public List<string> items = new List<string>();
	public UILabel textLabel;
}

public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick() { Send(); }

	// Sends functionName to target (this object when none), with this object.
	public void Send()
	{
		if (string.IsNullOrEmpty(functionName)) return;
		(target != null ? target : gameObject).SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}

public class AnimatedColor : MonoBehaviour
{
	public Color color = Color.white;

	void Update()
	{
		UIWidget w = GetComponent<UIWidget>();
		if (w != null) w.color = color;
	}
}
