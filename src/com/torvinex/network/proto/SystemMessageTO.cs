namespace com.torvinex.network.proto
{
    /// <summary>
    /// A system message the server attaches to a reply header. Field numbers (chosen here, shared
    /// with the server stand-in; never change one): 1 text, 2 expiry.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SystemMessageTO")]
    public class SystemMessageTO : global::ProtoBuf.IExtensible
    {
        public SystemMessageTO() { }

        private string _text = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string text
        {
            get { return _text; }
            set { _text = value; }
        }

        private long _expiry = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"expiry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long expiry
        {
            get { return _expiry; }
            set { _expiry = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
