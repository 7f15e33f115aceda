// Stand-in for the JSONSharp library's object collection (the rest of JSONSharp is in src/JSONSharp).
using System.Collections.Generic;
using System.Text;
using JSONSharp.Values;

namespace JSONSharp.Collections
{
	/// <summary>
	///		<para>Represents a JSON object: the pairs are written in the order they were added</para>
	/// </summary>
	public class JSONObjectCollection : JSONValue
	{
		private Dictionary<JSONStringValue, JSONValue> _namevaluepairs;

		public JSONObjectCollection(Dictionary<JSONStringValue, JSONValue> namevaluepairs)
		{
			_namevaluepairs = namevaluepairs;
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder("{");
			foreach (KeyValuePair<JSONStringValue, JSONValue> kv in _namevaluepairs)
			{
				if (sb.Length > 1)
					sb.Append(',');
				sb.Append(kv.Key.ToString()).Append(':').Append(kv.Value == null ? "null" : kv.Value.ToString());
			}
			return sb.Append('}').ToString();
		}

		public override string PrettyPrint()
		{
			CURRENT_INDENT++;
			string indent = new StringBuilder().Insert(0, HORIZONTAL_TAB, CURRENT_INDENT).ToString();
			StringBuilder sb = new StringBuilder("{");
			foreach (KeyValuePair<JSONStringValue, JSONValue> kv in _namevaluepairs)
			{
				if (sb.Length > 1)
					sb.Append(',');
				sb.Append('\n').Append(indent).Append(kv.Key.ToString()).Append(": ").Append(kv.Value == null ? "null" : kv.Value.PrettyPrint());
			}
			CURRENT_INDENT--;
			return sb.Append('\n').Insert(sb.Length, HORIZONTAL_TAB, CURRENT_INDENT).Append('}').ToString();
		}
	}
}
