// Stand-in for JsonFx as bundled with the A* Pathfinding Project (Pathfinding.Serialization.JsonFx.JsonWriterSettings).
namespace Pathfinding.Serialization.JsonFx
{
	public class JsonWriterSettings
	{
		public bool PrettyPrint { get; set; }
	}
}
