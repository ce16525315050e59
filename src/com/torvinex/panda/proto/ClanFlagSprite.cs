/*
 * Carries a required id, a sprite string and an integer layer as one protobuf-net message. All
 * three fields are required, so each one set is written even at its zero or empty value. Unknown
 * fields read from the stream are kept in the extension store.
 */
namespace com.torvinex.panda.proto
{
    [global::ProtoBuf.ProtoContract(Name = @"ClanFlagSprite")]
    public class ClanFlagSprite : global::ProtoBuf.IExtensible
    {
        public ClanFlagSprite() { }

        private string _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _sprite;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"sprite", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sprite
        {
            get { return _sprite; }
            set { _sprite = value; }
        }
        /// <summary>
        /// layer has no declared default, so zero is written explicitly; a negative layer takes ten
        /// bytes as a varint.
        /// </summary>
        private int _layer;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"layer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int layer
        {
            get { return _layer; }
            set { _layer = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
