/*
 * Holds one protobuf-net record pairing a string key with a 32-bit integer and a float multiplier.
 * No field is required, so an empty message decodes to an empty string, 0 and 0.0 taken from the
 * initializers.
 */
using ProtoBuf;
using System.ComponentModel;
namespace com.torvinex.panda.proto
{
    [ProtoContract(Name = @"TerritoryWarPointScale")]
    public class TerritoryWarPointScale : IExtensible
    {

        private string _territoryWarTemplateId = "";
        [DefaultValue("")]
        [ProtoMember(1, IsRequired = false, Name = @"territoryWarTemplateId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string territoryWarTemplateId
        {
            get { return _territoryWarTemplateId; }
            set { _territoryWarTemplateId = value; }
        }

        private int _castleLevel = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"castleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int castleLevel
        {
            get { return _castleLevel; }
            set { _castleLevel = value; }
        }

        private float _multiplier = default(float);
        /// <summary>
        /// The float takes four bytes whenever it is written; at 0.0 it is skipped, so an explicit
        /// 0.0 reads back the same as one never set.
        /// </summary>
        [DefaultValue(default(float))]
        [ProtoMember(3, IsRequired = false, Name = @"multiplier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public float multiplier
        {
            get { return _multiplier; }
            set { _multiplier = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
