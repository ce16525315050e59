/*
 * Wraps one optional 64-bit integer in a protobuf-net record; a value of 0 is not written, so an
 * empty message reads back as 0.
 */
using ProtoBuf;
using System.ComponentModel;

namespace com.torvinex.panda.proto
{
    [ProtoContract(Name = @"TimeSpanConfig")]
    public class TimeSpanConfig : IExtensible
    {

        private long _milliseconds = default(long);
        /// <summary>
        /// Varint form: 1000 takes two bytes and 86400000 four; a negative span would take ten.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"milliseconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long milliseconds
        {
            get { return _milliseconds; }
            set { _milliseconds = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
