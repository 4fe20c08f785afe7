// Stand-in for the FullSerializer pieces the game lacks (fsSerializer, fsData, fsJsonParser,
// fsJsonPrinter, fsPortableReflection): a replacement that hands the JSON work on to Newtonsoft.Json.
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace FullSerializer
{
	public class fsData
	{
		internal JToken token;

		internal fsData(JToken token) { this.token = token; }
	}

	public static class fsJsonParser
	{
		public static fsData Parse(string input) { return new fsData(JToken.Parse(input)); }
	}

	public static class fsJsonPrinter
	{
		public static string CompressedJson(fsData data) { return data.token.ToString(Formatting.None); }
	}

	/// <summary>Serializes public fields and properties; enums as their names; lists are replaced on deserialize.</summary>
	public class fsSerializer
	{
		JsonSerializer json = JsonSerializer.Create(new JsonSerializerSettings {
			ObjectCreationHandling = ObjectCreationHandling.Replace,
			Converters = { new StringEnumConverter() } });

		public bool TrySerialize<T>(T instance, out fsData data)
		{
			data = new fsData(instance == null ? JValue.CreateNull() : JToken.FromObject(instance, json));
			return true;
		}

		/// <summary>Fills an existing object in place; fields missing from the data keep their values.</summary>
		public bool TryDeserialize<T>(fsData data, ref T instance)
		{
			try
			{
				if (instance != null && data.token is JObject && !typeof(T).IsValueType)
					using (JsonReader r = data.token.CreateReader()) json.Populate(r, instance);
				else
					instance = data.token.ToObject<T>(json);
				return true;
			}
			catch (JsonException) { return false; }
		}
	}
}

namespace FullSerializer.Internal
{
	public static class fsPortableReflection
	{
		public static Type Resolve(Type type) { return type; }
	}
}
