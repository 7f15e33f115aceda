/*
 * Plain class declaring two private string fields, frdID and Access.
 */
using UnityEngine;

public class AccessInfo {

	private string frdID;
	private string Access;

}
