// Stand-in for NGUI 2.x UIPanel, UIDraggablePanel, SpringPanel and UICenterOnChild: clipping and scrolling as plain numbers in the panel's space; nothing is drawn or dragged.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	// x, y: the middle of the view; z, w: its width and height.
	public Vector4 clipRange = Vector4.zero;
	public float alpha = 1f;

	// How far the rect min..max must move to lie inside the view when smaller than it, or to cover it when larger.
	public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
	{
		return new Vector3(Constrain(min.x, max.x, clipRange.x, clipRange.z), Constrain(min.y, max.y, clipRange.y, clipRange.w), 0f);
	}

	static float Constrain(float min, float max, float center, float size)
	{
		float areaMin = center - size * 0.5f, areaMax = center + size * 0.5f;
		bool smaller = max - min <= size;
		if (smaller ? min < areaMin : min > areaMin) return areaMin - min;
		if (smaller ? max > areaMax : max < areaMax) return areaMax - max;
		return 0f;
	}

	// Moves the panel by offset; the view stays where it was, so the content moves in it.
	internal void Scroll(Vector3 offset)
	{
		transform.localPosition += offset;
		clipRange.x -= offset.x;
		clipRange.y -= offset.y;
	}

	internal static UIPanel Find(Transform t)
	{
		for (; t != null; t = t.parent)
		{
			UIPanel p = t.GetComponent<UIPanel>();
			if (p != null) return p;
		}
		return null;
	}
}

public class UIDraggablePanel : MonoBehaviour
{
	public delegate void OnDragFinished();

	public OnDragFinished onDragFinished;

	public UIPanel panel { get { return GetComponent<UIPanel>(); } }

	// The widgets under the panel, in the panel's space.
	public Bounds bounds
	{
		get
		{
			Vector3 min, max;
			NGUIMath.RelativeWidgetBounds(transform, transform, out min, out max);
			Bounds b = new Bounds();
			b.SetMinMax(min, max);
			return b;
		}
	}

	// Scrolls back to the content's top-left corner.
	public void ResetPosition()
	{
		Vector3 min, max;
		NGUIMath.RelativeWidgetBounds(transform, transform, out min, out max);
		Vector4 clip = panel.clipRange;
		panel.Scroll(new Vector3(clip.x - clip.z * 0.5f - min.x, clip.y + clip.w * 0.5f - max.y, 0f));
	}
}

public class SpringPanel : MonoBehaviour
{
	public Vector3 target = Vector3.zero;

	// The panel arrives at once, then the spring rests.
	void Update()
	{
		UIPanel p = GetComponent<UIPanel>();
		if (p != null) p.Scroll(target - transform.localPosition);
		else transform.localPosition = target;
		enabled = false;
	}
}

public class UICenterOnChild : MonoBehaviour
{
	protected GameObject mCenteredObject;

	public GameObject centeredObject { get { return mCenteredObject; } }

	void OnEnable() { Recenter(); }

	// Springs the panel so that the child nearest the middle of its view comes to the middle.
	public void Recenter()
	{
		Transform closest = Closest();
		if (closest == null) return;
		UIPanel panel = UIPanel.Find(transform);
		mCenteredObject = closest.gameObject;
		Vector3 offset = new Vector3(panel.clipRange.x, panel.clipRange.y, 0f) - panel.transform.InverseTransformPoint(closest.position);
		SpringPanel spring = panel.GetComponent<SpringPanel>();
		if (spring == null) spring = panel.gameObject.AddComponent<SpringPanel>();
		spring.target = panel.transform.localPosition + new Vector3(offset.x, offset.y, 0f);
		spring.enabled = true;
	}

	// The active child nearest the middle of the panel's view, null with no panel or children.
	protected Transform Closest()
	{
		UIPanel panel = UIPanel.Find(transform);
		if (panel == null) return null;
		Vector3 center = new Vector3(panel.clipRange.x, panel.clipRange.y, 0f);
		Transform closest = null;
		float best = float.MaxValue;
		foreach (Transform t in transform)
		{
			if (!t.gameObject.activeSelf) continue;
			Vector3 d = panel.transform.InverseTransformPoint(t.position) - center;
			float dist = d.x * d.x + d.y * d.y;
			if (dist < best)
			{
				best = dist;
				closest = t;
			}
		}
		return closest;
	}
}
