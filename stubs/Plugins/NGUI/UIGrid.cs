// Stand-in for NGUI 2.x UIGrid and UITable: they lay their active children out (a grid by cell size, a table by each child's widget size); nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;
	public int maxPerLine = 0;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool sorted = false;
	public bool repositionNow = false;

	void Start() { Reposition(); }

	void Update()
	{
		if (repositionNow)
		{
			repositionNow = false;
			Reposition();
		}
	}

	// Cells go right then down (down then right when Vertical), maxPerLine to a line (0: one line).
	public void Reposition()
	{
		int x = 0, y = 0;
		foreach (Transform t in UITable.ActiveChildren(transform, sorted))
		{
			float z = t.localPosition.z;
			t.localPosition = arrangement == Arrangement.Horizontal ? new Vector3(cellWidth * x, -cellHeight * y, z) : new Vector3(cellWidth * y, -cellHeight * x, z);
			if (++x >= maxPerLine && maxPerLine > 0)
			{
				x = 0;
				++y;
			}
		}
	}
}

public class UITable : MonoBehaviour
{
	public int columns = 0;
	public Vector2 padding = Vector2.zero;
	public bool sorted = false;

	List<Transform> mChildren = new List<Transform>();

	// The active children, by name when sorted.
	public List<Transform> children
	{
		get
		{
			mChildren.Clear();
			mChildren.AddRange(ActiveChildren(transform, sorted));
			return mChildren;
		}
	}

	internal static List<Transform> ActiveChildren(Transform parent, bool sorted)
	{
		List<Transform> list = new List<Transform>();
		foreach (Transform t in parent)
			if (t.gameObject.activeSelf)
				list.Add(t);
		if (sorted)
			list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		return list;
	}

	void Start() { Reposition(); }

	// Each child's widgets' top-left goes to its cell's corner; a row is as tall as its tallest child, columns to a row (0: one row).
	public void Reposition()
	{
		float x = 0f, y = 0f, rowHeight = 0f;
		int column = 0;
		foreach (Transform t in children)
		{
			Vector3 min, max;
			NGUIMath.RelativeWidgetBounds(transform, t, out min, out max);
			min -= t.localPosition;
			max -= t.localPosition;
			t.localPosition = new Vector3(x + padding.x - min.x, -y - padding.y - max.y, t.localPosition.z);
			x += max.x - min.x + padding.x * 2f;
			rowHeight = Mathf.Max(rowHeight, max.y - min.y + padding.y * 2f);
			if (++column >= columns && columns > 0)
			{
				column = 0;
				x = 0f;
				y += rowHeight;
				rowHeight = 0f;
			}
		}
	}
}
