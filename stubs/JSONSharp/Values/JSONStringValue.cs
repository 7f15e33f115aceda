// Stand-in for the JSONSharp library's string value (the rest of JSONSharp is in src/JSONSharp).
using System.Text;

namespace JSONSharp.Values
{
	/// <summary>
	///		<para>Represents a string value in JSON; also the key type of JSONObjectCollection, compared by its text</para>
	/// </summary>
	public class JSONStringValue : JSONValue
	{
		private string _value;

		public JSONStringValue(string value)
		{
			_value = value;
		}

		public override string ToString()
		{
			if (_value == null)
				return "null";
			StringBuilder sb = new StringBuilder("\"");
			foreach (char c in _value)
			{
				switch (c)
				{
				case '"': sb.Append("\\\""); break;
				case '\\': sb.Append("\\\\"); break;
				case '\n': sb.Append("\\n"); break;
				case '\r': sb.Append("\\r"); break;
				case '\t': sb.Append("\\t"); break;
				case '\b': sb.Append("\\b"); break;
				case '\f': sb.Append("\\f"); break;
				default:
					if (c < ' ')
						sb.Append("\\u").Append(((int)c).ToString("x4"));
					else
						sb.Append(c);
					break;
				}
			}
			return sb.Append('"').ToString();
		}

		public override string PrettyPrint()
		{
			return ToString();
		}

		public override bool Equals(object obj)
		{
			JSONStringValue other = obj as JSONStringValue;
			return other != null && other._value == _value;
		}

		public override int GetHashCode()
		{
			return _value == null ? 0 : _value.GetHashCode();
		}
	}
}
