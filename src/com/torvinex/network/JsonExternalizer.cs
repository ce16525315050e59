/*
 * Turns objects into UTF-8 JSON bytes and back through JsonWrapper; a null object becomes an empty
 * array.
 */
using System.Text;
namespace com.torvinex.network
{
	public class JsonExternalizer : Externalizer
	{
		public JsonExternalizer ()
		{
		}
		
		public override byte[] GetBytes<T> (T obj)
		{
			if (obj == null) return new byte[0];
			return Encoding.UTF8.GetBytes (JsonWrapper.Serialize(obj, null, true));
		}
		
		public override T Parse<T> (byte[] data)
		{
			return JsonWrapper.Deserialize<T> (Encoding.UTF8.GetString (data), true);
		}
	}
}
