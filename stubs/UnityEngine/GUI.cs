// Stand-in for the Unity engine: the immediate-mode GUI; nothing is drawn and no button is pressed.
namespace UnityEngine
{
	public class GUIStyleState
	{
		public Color textColor = Color.black;
	}
	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyle() { }
		public GUIStyle(GUIStyle other) { fontSize = other.fontSize; normal.textColor = other.normal.textColor; }
	}
	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle(), textField = new GUIStyle();
	}

	public static class GUI
	{
		public static Color color = Color.white;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static GUISkin skin = new GUISkin();
		public static bool Button(Rect position, string text) { return false; }
		public static bool Button(Rect position, string text, GUIStyle style) { return false; }
		public static bool RepeatButton(Rect position, string text) { return false; }
		public static void Label(Rect position, string text) { }
		/// <summary>
		/// With no input, TextField hands back the text it got, as an untouched Unity field would.
		/// </summary>
		public static string TextField(Rect position, string text, GUIStyle style) { return text; }
	}

	public static class GUILayout
	{
		public static void Label(string text) { }
	}
}
