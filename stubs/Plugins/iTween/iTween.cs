// Stand-in for the iTween plugin: MoveTo and RotateTo put the object at the target at once; an iTween component sends the oncomplete message on its first frame.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInOutQuad }

	Hashtable args;

	// Pairs of name and value.
	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			h[args[i]] = args[i + 1];
		return h;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Vector3 p = (Vector3)args["position"];
		if (IsLocal(args)) target.transform.localPosition = p;
		else target.transform.position = p;
		Launch(target, args);
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		Vector3 r = (Vector3)args["rotation"];
		if (IsLocal(args)) target.transform.localEulerAngles = r;
		else target.transform.eulerAngles = r;
		Launch(target, args);
	}

	static bool IsLocal(Hashtable args)
	{
		return args.Contains("islocal") && (bool)args["islocal"];
	}

	static void Launch(GameObject target, Hashtable args)
	{
		target.AddComponent<iTween>().args = args;
	}

	void Update()
	{
		Destroy(this);
		if (args.Contains("oncomplete"))
		{
			GameObject to = args.Contains("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
			to.SendMessage((string)args["oncomplete"], SendMessageOptions.DontRequireReceiver);
		}
	}
}
