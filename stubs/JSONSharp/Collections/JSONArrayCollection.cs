// Stand-in for the JSONSharp library's array collection (the rest of JSONSharp is in src/JSONSharp).
using System.Collections.Generic;
using System.Text;

namespace JSONSharp.Collections
{
	/// <summary>
	///		<para>Represents a JSON array; null entries are written as null</para>
	/// </summary>
	public class JSONArrayCollection : JSONValue
	{
		private List<JSONValue> _values;

		public JSONArrayCollection(List<JSONValue> values)
		{
			_values = values;
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder("[");
			for (int i = 0; i < _values.Count; i++)
			{
				if (i > 0)
					sb.Append(',');
				sb.Append(_values[i] == null ? "null" : _values[i].ToString());
			}
			return sb.Append(']').ToString();
		}

		public override string PrettyPrint()
		{
			CURRENT_INDENT++;
			string indent = new StringBuilder().Insert(0, HORIZONTAL_TAB, CURRENT_INDENT).ToString();
			StringBuilder sb = new StringBuilder("[");
			for (int i = 0; i < _values.Count; i++)
			{
				if (i > 0)
					sb.Append(',');
				sb.Append('\n').Append(indent).Append(_values[i] == null ? "null" : _values[i].PrettyPrint());
			}
			CURRENT_INDENT--;
			return sb.Append('\n').Insert(sb.Length, HORIZONTAL_TAB, CURRENT_INDENT).Append(']').ToString();
		}
	}
}
