/*
 * Holds one protobuf-net message: a required string id, plus optional integers priority and
 * version and optional strings url, type and fallback. Optional members start at their declared
 * defaults, so unset ones are not written and read back as zero or the empty string. Unknown
 * fields met while reading are kept in the extension store and written out again on
 * re-serialization.
 */
namespace com.torvinex.panda.proto
{
    [global::ProtoBuf.ProtoContract(Name = @"StreamedContentTemplate")]
    public class StreamedContentTemplate : global::ProtoBuf.IExtensible
    {
        public StreamedContentTemplate() { }
        
        /// <summary>
        /// Null until set or read; because it is required, it is written whenever it has a value.
        /// </summary>
        private string _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Zero equals the default and is not written, so a priority of zero and a missing priority
        /// read back identically; negative values become ten-byte varints.
        /// </summary>
        private int _priority = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int priority
        {
            get { return _priority; }
            set { _priority = value; }
        }
        /// <summary>
        /// An empty url is not serialized and comes back as the empty string, never as null.
        /// </summary>
        private string _url = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }
        private string _type = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// An empty fallback is treated like an unset one; whatever string is set is written as-is,
        /// without checks.
        /// </summary>
        private string _fallback = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"fallback", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string fallback
        {
            get { return _fallback; }
            set { _fallback = value; }
        }
        /// <summary>
        /// version is an ordinary varint int; zero is left off the wire, and nothing in this class
        /// compares it with another value.
        /// </summary>
        private int _version = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int version
        {
            get { return _version; }
            set { _version = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
