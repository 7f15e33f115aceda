// Stand-in for the Unity engine: the attributes scripts carry for the editor.
using System;

namespace UnityEngine
{
	public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}
