/*
 * Converts objects to and from bytes behind an abstract interface, with a protobuf-net
 * implementation that uses a PersistenceSerializer type model unless another is passed in.
 * GetBytes returns an empty array for null and null when serialization fails, after logging the
 * error; Parse catches nothing, so its failures reach the caller.
 */
using System;
using System.IO;

namespace com.torvinex.network {
    
    public abstract class Externalizer {
        
        public abstract byte[] GetBytes<T>(T obj);
        
        public abstract T Parse<T>(byte[] data);
    }
    
    public class ProtobufExternalizer : Externalizer{
        
        protected ProtoBuf.Meta.TypeModel serializer = new PersistenceSerializer();
        
        public ProtobufExternalizer()
        {
        }

        public ProtobufExternalizer(ProtoBuf.Meta.TypeModel serializer)
        {
            this.serializer = serializer;
        }

        public override byte[] GetBytes<T>(T obj)
        {
            if (obj == null)
            {
                return new byte[0];
            }

            byte[] data;

            using (MemoryStream stream = new MemoryStream())
            {
                try {
                    serializer.Serialize(stream, obj);
                    data = stream.ToArray();
                }
                catch(Exception ex)
                {
                    Logger.ErrorCh("comms", ErrorCode.PROTOBUF_ERROR, "failed to serialize object error: " + ex + " \n" + ex.StackTrace);
                    data = null;
                }
            }

            return data;
        }

        public override T Parse<T>(byte[] data)
        {
            T result;

            using (MemoryStream stream = new MemoryStream(data))
            {
                // Passing null as the existing value makes protobuf-net create a new instance of
                // T; a null data array makes the MemoryStream constructor throw.
                result = (T) serializer.Deserialize(stream, null, typeof(T));
            }
            return result;
        }
    }
    
}
