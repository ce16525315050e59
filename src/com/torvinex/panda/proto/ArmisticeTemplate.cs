/*
 * Holds one record of six fields that protobuf-net reads and writes by field number: a required
 * string key, two signed 64-bit integers and three optional strings. Each optional member pairs a
 * field initializer with a matching DefaultValue. A value equal to its default is therefore left
 * off the wire, and a fresh instance restores it on read. Unknown fields met while reading are
 * kept in the extension object and written back out.
 */
using ProtoBuf;
using System.ComponentModel;
namespace com.torvinex.panda.proto
{
    [ProtoContract(Name = @"ArmisticeTemplate")]
    public class ArmisticeTemplate : IExtensible
    {

        private string _id;
        /// <summary>
        /// Field 1 is required and, unlike the optional strings, has no initializer, so a new
        /// instance starts with null here.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private long _startTime = default(long);
        /// <summary>
        /// TwosComplement writes a plain varint: a value of 0 matches the default and is skipped,
        /// while any negative value takes ten bytes.
        /// </summary>
        [DefaultValue(default(long))]
        [ProtoMember(2, IsRequired = false, Name = @"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long startTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }

        private long _endTime = default(long);
        [DefaultValue(default(long))]
        [ProtoMember(3, IsRequired = false, Name = @"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long endTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        private string _sideBarImage = "";
        [DefaultValue("")]
        [ProtoMember(4, IsRequired = false, Name = @"sideBarImage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sideBarImage
        {
            get { return _sideBarImage; }
            set { _sideBarImage = value; }
        }

        private string _sideBarTextKey = "";
        [DefaultValue("")]
        [ProtoMember(5, IsRequired = false, Name = @"sideBarTextKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sideBarTextKey
        {
            get { return _sideBarTextKey; }
            set { _sideBarTextKey = value; }
        }

        private string _headerTextKey = "";
        [DefaultValue("")]
        [ProtoMember(6, IsRequired = false, Name = @"headerTextKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string headerTextKey
        {
            get { return _headerTextKey; }
            set { _headerTextKey = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
