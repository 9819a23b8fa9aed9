/*
 * Replacement for the rest of the Boomlagoon JSON library (objects, arrays and values), compiled
 * with the part in src/Boomlagoon/JSON. The parsing is handed on to System.Text.Json; bad text
 * gives null and an error through JSONLogger.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace Boomlagoon.JSON
{
	public class JSONValue
	{
		public JSONValueType Type { get; private set; }
		public string Str { get; private set; }
		public double Number { get; private set; }
		public bool Boolean { get; private set; }
		public JSONObject Obj { get; private set; }
		public JSONArray Array { get; private set; }

		internal static JSONValue From(JsonElement e)
		{
			switch (e.ValueKind)
			{
				case JsonValueKind.String: return new JSONValue { Type = JSONValueType.String, Str = e.GetString() };
				case JsonValueKind.Number: return new JSONValue { Type = JSONValueType.Number, Number = e.GetDouble() };
				case JsonValueKind.Object: return new JSONValue { Type = JSONValueType.Object, Obj = JSONObject.From(e) };
				case JsonValueKind.Array:
					return new JSONValue { Type = JSONValueType.Array, Array = new JSONArray(e.EnumerateArray().Select(From)) };
				case JsonValueKind.True:
				case JsonValueKind.False: return new JSONValue { Type = JSONValueType.Boolean, Boolean = e.GetBoolean() };
				default: return new JSONValue { Type = JSONValueType.Null };
			}
		}

		public override string ToString()
		{
			switch (Type)
			{
				case JSONValueType.String: return JsonSerializer.Serialize(Str);
				case JSONValueType.Number: return Number.ToString(System.Globalization.CultureInfo.InvariantCulture);
				case JSONValueType.Object: return Obj.ToString();
				case JSONValueType.Array: return Array.ToString();
				case JSONValueType.Boolean: return Boolean ? "true" : "false";
				default: return "null";
			}
		}
	}

	public class JSONArray
	{
		readonly List<JSONValue> values;
		internal JSONArray(IEnumerable<JSONValue> values) { this.values = values.ToList(); }
		public int Length { get { return values.Count; } }
		public JSONValue this[int index] { get { return values[index]; } }
		public override string ToString() { return "[" + string.Join(",", values) + "]"; }
	}

	public class JSONObject
	{
		readonly Dictionary<string, JSONValue> values = new Dictionary<string, JSONValue>();

		/// <summary>The object the text holds, or null (logged) when the text is not a JSON object.</summary>
		public static JSONObject Parse(string text)
		{
			try
			{
				using (JsonDocument doc = JsonDocument.Parse(text ?? ""))
				{
					if (doc.RootElement.ValueKind == JsonValueKind.Object) return From(doc.RootElement);
				}
				JSONLogger.Error("JSON text is not an object");
			}
			catch (JsonException e)
			{
				JSONLogger.Error("Failed to parse JSON: " + e.Message);
			}
			return null;
		}

		internal static JSONObject From(JsonElement e)
		{
			var o = new JSONObject();
			foreach (JsonProperty p in e.EnumerateObject()) o.values[p.Name] = JSONValue.From(p.Value);
			return o;
		}

		public bool ContainsKey(string key) { return values.ContainsKey(key); }

		/// <summary>The string under the key; null when it is missing or not a string.</summary>
		public string GetString(string key)
		{
			JSONValue v;
			return values.TryGetValue(key, out v) && v.Type == JSONValueType.String ? v.Str : null;
		}

		/// <summary>The array under the key; null when it is missing or not an array.</summary>
		public JSONArray GetArray(string key)
		{
			JSONValue v;
			return values.TryGetValue(key, out v) && v.Type == JSONValueType.Array ? v.Array : null;
		}

		public override string ToString()
		{
			return "{" + string.Join(",", values.Select(kv => JsonSerializer.Serialize(kv.Key) + ":" + kv.Value)) + "}";
		}
	}
}
