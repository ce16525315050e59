// Stand-in for JsonFx as bundled with the A* Pathfinding Project (Pathfinding.Serialization.JsonFx.JsonWriter):
// writes public fields and properties as JSON, enums by name, through Newtonsoft.Json.
using System.IO;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Pathfinding.Serialization.JsonFx
{
	public class JsonWriter
	{
		private readonly StringBuilder output;
		private readonly JsonWriterSettings settings;

		public JsonWriter(StringBuilder output, JsonWriterSettings settings)
		{
			this.output = output;
			this.settings = settings;
		}

		public void Write(object value)
		{
			JsonSerializer serializer = JsonSerializer.Create(SerializerSettings());
			// Only PrettyPrint is read from settings here; JsonFx applies its other settings too.
			serializer.Formatting = settings.PrettyPrint ? Formatting.Indented : Formatting.None;
			using (StringWriter writer = new StringWriter(output))
			{
				serializer.Serialize(writer, value);
			}
		}

		public static string Serialize(object value)
		{
			StringBuilder output = new StringBuilder();
			new JsonWriter(output, new JsonWriterSettings()).Write(value);
			return output.ToString();
		}

		internal static JsonSerializerSettings SerializerSettings()
		{
			JsonSerializerSettings serializerSettings = new JsonSerializerSettings();
			serializerSettings.Converters.Add(new StringEnumConverter());
			return serializerSettings;
		}
	}
}
