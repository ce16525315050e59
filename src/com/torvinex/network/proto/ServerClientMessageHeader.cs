/*
 * Maps the header that opens each server reply for protobuf-net. It carries the gateway verdict, a
 * compression flag, a timestamp, an optional version notice and a repeated list of system
 * messages. Each scalar is optional and is skipped on write when it equals its declared default,
 * so an absent field reads back as that default. Field numbers this class does not declare are
 * kept through the extension hook, so a header that is decoded and re-encoded still carries them.
 */
namespace com.torvinex.network.proto
{
    /// <summary>
    /// Header of every frame the server sends back. Field numbers (chosen here, shared with the
    /// server stand-in; never change one): 1 tokenid, 2 status, 3 compressed, 4 timestamp,
    /// 5 newversion, 6 messages (repeated).
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ServerClientMessageHeader")]
    public class ServerClientMessageHeader : global::ProtoBuf.IExtensible
    {
        public ServerClientMessageHeader() { }

        private string _tokenid = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"tokenid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public string tokenid
        {
            get { return _tokenid; }
            set { _tokenid = value; }
        }

        /// <summary>
        /// An OK status equals the declared default, so it is never written, and a reply with no
        /// field 2 decodes as OK. That only works while the initializer and the DefaultValue
        /// attribute stay equal.
        /// </summary>
        private GatewayStatus _status = GatewayStatus.OK;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(GatewayStatus.OK)]
        public GatewayStatus status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// True when the payload that follows the header is gzip-compressed.
        /// </summary>
        private bool _compressed = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"compressed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool compressed
        {
            get { return _compressed; }
            set { _compressed = value; }
        }

        /// <summary>
        /// A zero timestamp is omitted. TwosComplement writes a plain varint, so 100 takes one
        /// byte, while any negative value such as -1 takes ten.
        /// </summary>
        private long _timestamp = default(long);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        /// <summary>
        /// Null unless the server announces a newer app version.
        /// </summary>
        private VersionInfoTO _newversion = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"newversion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public VersionInfoTO newversion
        {
            get { return _newversion; }
            set { _newversion = value; }
        }

        /// <summary>
        /// Readonly and getter-only: on read, protobuf-net appends each decoded message to this
        /// list, and an empty list writes no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SystemMessageTO> _messages = new global::System.Collections.Generic.List<SystemMessageTO>();
        [global::ProtoBuf.ProtoMember(6, Name = @"messages", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SystemMessageTO> messages
        {
            get { return _messages; }
        }

        /// <summary>
        /// Holds field numbers this class does not declare. It is created lazily, only when
        /// GetExtensionObject is called with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
