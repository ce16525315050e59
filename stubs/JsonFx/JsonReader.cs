// Stand-in for JsonFx as bundled with the A* Pathfinding Project (Pathfinding.Serialization.JsonFx.JsonReader):
// reads JSON into the given type's public fields and properties through Newtonsoft.Json.
using Newtonsoft.Json;

namespace Pathfinding.Serialization.JsonFx
{
	public class JsonReader
	{
		public static T Deserialize<T>(string value)
		{
			return JsonConvert.DeserializeObject<T>(value, JsonWriter.SerializerSettings());
		}
	}
}
