/*
 * Holds one protobuf-net message with two optional strings and a repeated list of strings. Every
 * member is optional, so a fresh instance writes no fields of its own, only whatever unknown
 * fields the extension store has kept.
 */
using System.Collections.Generic;

namespace com.torvinex.panda.proto
{
    [global::ProtoBuf.ProtoContract(Name = @"ButtonFlag")]
    public class ButtonFlag : global::ProtoBuf.IExtensible
    {
        public ButtonFlag() { }

        private string _id = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _requiredFlags = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"requiredFlags", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string requiredFlags
        {
            get { return _requiredFlags; }
            set { _requiredFlags = value; }
        }
        /// <summary>
        /// The list is created once and has no setter, so the serializer adds each incoming string
        /// to it. Reading into an instance that already has entries therefore appends rather than
        /// replaces. The list is not packed, so each element goes out under its own field-3 tag.
        /// </summary>
        private readonly List<string> _flags = new List<string>();
        [global::ProtoBuf.ProtoMember(3, Name = @"flags", DataFormat = global::ProtoBuf.DataFormat.Default)]

        public List<string> flags { get { return _flags; } }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
