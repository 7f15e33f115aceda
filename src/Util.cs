/*
 * Builds a relative picture request path for an ID with optional width, height and type query
 * values.
 */
using UnityEngine;

public sealed class Util : ScriptableObject 
{

	#region --------------- PARSE GRAPH PATH & EVENT -------------------
	
	public static string GetPictureURL(string facebookID, int? width = null, int? height = null, string type = null)
	{
		string url = string.Format("/{0}/picture", facebookID);
		string query = width != null ? "&width=" + width.ToString() : string.Empty;
		query += height != null ? "&height=" + height.ToString() : string.Empty;
		query += type != null ? "&type=" + type : string.Empty;
		query += "&redirect=false";
		
		// query always ends with "&redirect=false", so "?g" is always added; e.g. ID "123" with
		// width 50 gives "/123/picture?g&width=50&redirect=false".
		if (query != string.Empty)
		{
			url += "?g" + query;
		}
		
		return url;
	}
	
	#endregion
}
