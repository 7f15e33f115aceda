/*
 * A pair of ID and Nick strings, the element type of SharedObject's user and friend lists.
 */
using UnityEngine;

public class UserInfo
{
	public string ID;
	public string Nick;
}
