/*
 * Carries two required strings, an id and a color, as one protobuf-net message. Both backing
 * fields start as null, and unknown fields met while reading are kept in the extension store.
 */
namespace com.torvinex.panda.proto
{
    [global::ProtoBuf.ProtoContract(Name = @"ClanFlagColor")]
    public class ClanFlagColor : global::ProtoBuf.IExtensible
    {
        public ClanFlagColor() { }

        private string _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// The text is stored and written exactly as given; nothing here checks or parses its
        /// format.
        /// </summary>
        private string _color;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"color", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string color
        {
            get { return _color; }
            set { _color = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
