/*
 * Holds one protobuf-net record of a required string id and four optional 32-bit integers. Each
 * integer starts at 0, matching its DefaultValue, so zeros are not written and a reader gets 0
 * back for any absent field.
 */
using ProtoBuf;
using System.ComponentModel;

namespace com.torvinex.panda.proto
{
    [ProtoContract(Name = @"WarchestOptionTemplate")]
    public class WarchestOptionTemplate : IExtensible
    {

        private string _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _playerHasLessThan = default(int);
        /// <summary>
        /// Stored as given; no comparison or range check happens in this class.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"playerHasLessThan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int playerHasLessThan
        {
            get { return _playerHasLessThan; }
            set { _playerHasLessThan = value; }
        }

        private int _option1 = default(int);
        /// <summary>
        /// The three options are separate numbered fields, not a list. The values 5, 10 and 20
        /// encode as one byte each. An option left at 0 is dropped, so a reader cannot tell it from
        /// one never set.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"option1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int option1
        {
            get { return _option1; }
            set { _option1 = value; }
        }

        private int _option2 = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"option2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int option2
        {
            get { return _option2; }
            set { _option2 = value; }
        }

        private int _option3 = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name = @"option3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int option3
        {
            get { return _option3; }
            set { _option3 = value; }
        }
        private IExtension extensionObject;

        /// <summary>
        /// Shares the lazily created extension store of the other records, so unknown fields are
        /// carried through unchanged.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
