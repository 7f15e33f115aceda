// Stand-in for the iTween plugin's iTweenPath: a path's nodes, as a scene holds them.
using System.Collections.Generic;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	public List<Vector3> nodes = new List<Vector3>();

	public int nodeCount { get { return nodes.Count; } }
}
