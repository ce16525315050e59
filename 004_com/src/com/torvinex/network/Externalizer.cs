using System;
using System.IO;

namespace com.torvinex.network {
    
    public abstract class Externalizer {
        
        public abstract byte[] getBytes<T>(T obj);
        
        public abstract T parse<T>(byte[] data);
    }
    
    public class ProtobufExternalizer : Externalizer{
        
        protected PersistenceSerializer serializer = new PersistenceSerializer();
        
        public ProtobufExternalizer()
        {
        }

        /// <summary>
        /// A null object gives an empty array; a serialization failure is logged and gives null, so
        /// callers must handle both.
        /// </summary>
        public override byte[] getBytes<T>(T obj)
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

        /// <summary>
        /// Exceptions are not caught here; a null data array makes the MemoryStream constructor
        /// throw.
        /// </summary>
        public override T parse<T>(byte[] data)
        {
            T result;

            using (MemoryStream stream = new MemoryStream(data))
            {
                // A null value is passed as the existing instance, so a new T is always created.
                result = (T) serializer.Deserialize(stream, null, typeof(T));
            }
            return result;
        }
    }
    
}
