/*
 * Holds a fish's ID and its collected flag, which indexFishDetail reads on click.
 */
using UnityEngine;

public class indexFishComp : MonoBehaviour
{
	public string id;

	public string collect;
}
