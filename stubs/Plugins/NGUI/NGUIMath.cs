// Stand-in for NGUI 2.x NGUIMath's widget bounds: a widget is a unit square about its origin, sized by its scale.
using UnityEngine;

static class NGUIMath
{
	// The corners of content's active widgets in relativeTo's space; zero with none.
	internal static void RelativeWidgetBounds(Transform relativeTo, Transform content, out Vector3 min, out Vector3 max)
	{
		min = max = Vector3.zero;
		bool any = false;
		foreach (UIWidget w in content.GetComponentsInChildren<UIWidget>())
		{
			for (int i = 0; i < 4; i++)
			{
				Vector3 p = relativeTo.InverseTransformPoint(w.transform.TransformPoint(new Vector3(i % 2 - 0.5f, i / 2 - 0.5f, 0f)));
				if (!any) min = max = p;
				any = true;
				min = new Vector3(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y), Mathf.Min(min.z, p.z));
				max = new Vector3(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y), Mathf.Max(max.z, p.z));
			}
		}
	}
}
