// Stand-in for the ad plugin's JSON helper: encodes a Hashtable or a dictionary, and decodes a JSON
// object to a Hashtable and an array to an ArrayList, handing the parsing on to System.Text.Json.
using System.Collections;
using System.Text.Json;
using System.Text.Json.Nodes;

public class MiniJSON
{
	/// <summary>The JSON text of a dictionary, list, string, number or bool; null when it can't be written.</summary>
	public static string jsonEncode(object json)
	{
		try { return ToNode(json)?.ToJsonString() ?? "null"; }
		catch (System.Exception) { return null; }
	}

	/// <summary>A Hashtable for an object, an ArrayList for an array, a string, double or bool; null when unreadable.</summary>
	public static object jsonDecode(string json)
	{
		try
		{
			using (JsonDocument doc = JsonDocument.Parse(json))
				return FromElement(doc.RootElement);
		}
		catch (JsonException) { return null; }
		catch (System.ArgumentNullException) { return null; }
	}

	static JsonNode ToNode(object value)
	{
		if (value == null) return null;
		if (value is IDictionary)
		{
			JsonObject obj = new JsonObject();
			foreach (DictionaryEntry e in (IDictionary)value) obj[e.Key.ToString()] = ToNode(e.Value);
			return obj;
		}
		if (value is string) return JsonValue.Create((string)value);
		if (value is IEnumerable)
		{
			JsonArray array = new JsonArray();
			foreach (object item in (IEnumerable)value) array.Add(ToNode(item));
			return array;
		}
		if (value is bool) return JsonValue.Create((bool)value);
		return JsonValue.Create(System.Convert.ToDouble(value));
	}

	static object FromElement(JsonElement e)
	{
		switch (e.ValueKind)
		{
			case JsonValueKind.Object:
				Hashtable table = new Hashtable();
				foreach (JsonProperty p in e.EnumerateObject()) table[p.Name] = FromElement(p.Value);
				return table;
			case JsonValueKind.Array:
				ArrayList list = new ArrayList();
				foreach (JsonElement item in e.EnumerateArray()) list.Add(FromElement(item));
				return list;
			case JsonValueKind.String: return e.GetString();
			case JsonValueKind.Number: return e.GetDouble();
			case JsonValueKind.True: return true;
			case JsonValueKind.False: return false;
			default: return null;
		}
	}
}
