// Stand-in for the JSONObject plugin: parses JSON text; a value is read by key or index, str gives its text.
using System.Text.Json;

public class JSONObject
{
	JsonElement element;

	public JSONObject(string json) : this(JsonDocument.Parse(json).RootElement) {}

	JSONObject(JsonElement e)
	{
		element = e;
	}

	// null when there is no such key, as in the plugin.
	public JSONObject this[string key]
	{
		get
		{
			JsonElement v;
			return element.ValueKind == JsonValueKind.Object && element.TryGetProperty(key, out v) ? new JSONObject(v) : null;
		}
	}

	public JSONObject this[int index]
	{
		get { return element.ValueKind == JsonValueKind.Array && index >= 0 && index < element.GetArrayLength() ? new JSONObject(element[index]) : null; }
	}

	// A string's value; any other value as its JSON text.
	public string str
	{
		get { return element.ValueKind == JsonValueKind.String ? element.GetString() : element.GetRawText(); }
	}
}
