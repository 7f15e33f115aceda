/*
 * Holds a parent GameObject reference assigned from outside the class.
 */
using UnityEngine;

public class ChildOptimize : MonoBehaviour 
{
	public GameObject Parent;
}
