/*
 * A protobuf-net contract whose properties each wrap a private field that starts at the value
 * named in its DefaultValue attribute. SANetworkSerializer leaves out a field equal to that value
 * when writing, and when reading leaves it untouched, so an absent field reads back as the same
 * default. Through IExtensible, fields with unknown numbers are kept on the instance and written
 * out again with it.
 */
namespace com.torvinex.network.proto
{
    /// <summary>
    /// Header of every frame the client sends. Field numbers (chosen here, shared with the server
    /// stand-in; never change one): 1 service, 2 tokenid, 3 version, 4 clide, 5 platform,
    /// 6 ignoreMaintenance, 7 shard, 8 authentication, 9 supportsCompression.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ClientServerMessageHeader")]
    public class ClientServerMessageHeader : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A new header holds every default, so it writes nothing but its extension data.
        /// </summary>
        public ClientServerMessageHeader() { }

        /// <summary>
        /// "" is both the start value and the value the serializer leaves out.
        /// </summary>
        private string _service = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"service", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string service
        {
            get { return _service; }
            set { _service = value; }
        }

        /// <summary>
        /// Null until the connection assigns one; the reply must carry the same value.
        /// </summary>
        private string _tokenid = null;
        /// <summary>
        /// Unlike the other strings its default is null, so an empty token is still sent as field
        /// 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"tokenid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public string tokenid
        {
            get { return _tokenid; }
            set { _tokenid = value; }
        }

        private string _version = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string version
        {
            get { return _version; }
            set { _version = value; }
        }

        private string _clide = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string clide
        {
            get { return _clide; }
            set { _clide = value; }
        }

        /// <summary>
        /// Android is the default, so a header for that platform carries no field 5; TwosComplement
        /// writes a plain varint.
        /// </summary>
        private Platform _platform = Platform.Android;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Platform.Android)]
        public Platform platform
        {
            get { return _platform; }
            set { _platform = value; }
        }

        private bool _ignoreMaintenance = false;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"ignoreMaintenance", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool ignoreMaintenance
        {
            get { return _ignoreMaintenance; }
            set { _ignoreMaintenance = value; }
        }

        /// <summary>
        /// 0 is the default and is not written.
        /// </summary>
        private int _shard = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"shard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int shard
        {
            get { return _shard; }
            set { _shard = value; }
        }

        private string _authentication = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"authentication", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string authentication
        {
            get { return _authentication; }
            set { _authentication = value; }
        }

        /// <summary>
        /// SANetwork overwrites this from its configuration on every frame, so a value set by the
        /// caller does not reach the server.
        /// </summary>
        private bool _supportsCompression = false;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"supportsCompression", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool supportsCompression
        {
            get { return _supportsCompression; }
            set { _supportsCompression = value; }
        }

        /// <summary>
        /// Holds the unknown fields; Extensible.GetExtensionObject creates it only when asked with
        /// createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
