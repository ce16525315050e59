/*
 * Request and response contracts for an identity lookup. The request carries a required
 * LookupKeyType and key string plus an optional cinta string, and the response returns one
 * optional IdentityTO sub-message. Both serialize through protobuf-net and keep unknown tags in an
 * extension object.
 */
using ProtoBuf;
using System.ComponentModel;

namespace com.torvinex.panda.proto
{
    [ProtoContract(Name = @"ReqGetIdentity")]
    public class ReqGetIdentity : global::ProtoBuf.IExtensible
    {
        private LookupKeyType _type;
        private string _key;
        private IExtension extensionObject;
        /// <summary>
        /// The enum is sent as the varint of its underlying value. Because the field is required,
        /// it is written even when it holds the enum's zero value.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public LookupKeyType type
        {
            get { return _type; }
            set { _type = value; }
        }

        [ProtoMember(2, IsRequired = true, Name = @"key", DataFormat = DataFormat.Default)]
        public string key
        {
            get { return _key; }
            set { _key = value; }
        }
        private string _cinta = "";
        [ProtoMember(3, IsRequired = false, Name = @"cinta", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string cinta
        {
            get { return _cinta; }
            set { _cinta = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = @"RespGetIdentity")]
    public class RespGetIdentity : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// A null uid is left off the wire, and an absent tag leaves it null, so callers must check
        /// for null before reading it.
        /// </summary>
        private IdentityTO _uid = null;
        [ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public IdentityTO uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
