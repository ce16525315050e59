using com.torvinex.network.proto;

namespace com.torvinex.network
{
    /// <summary>
    /// One reply as received: the parsed header and the payload bytes, already unpacked when the
    /// header says they were compressed.
    /// </summary>
    public class NetworkResponse
    {
        public ServerClientMessageHeader header;
        public byte[] payload;
        public INetwork network;
        public Externalizer externalizer;
    }
}
