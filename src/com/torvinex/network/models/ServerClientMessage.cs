/*
 * Holds a server message header together with its raw payload bytes.
 */
namespace com.torvinex.network.models
{
    public class ServerClientMessage
    {
        public com.torvinex.network.proto.ServerClientMessageHeader header;
        public byte[] payload;

    }
}
