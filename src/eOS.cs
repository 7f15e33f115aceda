/*
 * Target platforms: iOS is 0, Android is 1.
 */
using UnityEngine;


public enum eOS
{
	iOS,
	Android
}
