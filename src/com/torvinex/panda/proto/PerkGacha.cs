/*
 * Contracts for claiming a gacha and a video ad reward. Each request carries one required value, a
 * gachaId string or a claimTime long. The gacha response returns a reward template id, and the ad
 * response carries no fields. protobuf-net serializes them by tag and keeps unrecognized tags in
 * each class's extension object.
 */
using ProtoBuf;
using System.ComponentModel;

namespace com.torvinex.panda.proto
{
    [ProtoContract(Name=@"ReqClaimGacha")]
    public class ReqClaimGacha : IExtensible
    {
        /// <summary>
        /// Null until set, and the required tag means the serializer writes it whenever the message
        /// is serialized.
        /// </summary>
        private string _gachaId;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = true, Name = @"gachaId", DataFormat = DataFormat.Default)]
        public string gachaId
        {
            get { return _gachaId; }
            set { _gachaId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name=@"RespClaimGacha")]
    public class RespClaimGacha : IExtensible
    {
        /// <summary>
        /// Empty text is the default and is omitted, so an absent reward id and an empty one read
        /// back alike.
        /// </summary>
        private string _gachaRewardTemplateId = "";
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = false, Name = @"gachaRewardTemplateId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string gachaRewardTemplateId
        {
            get { return _gachaRewardTemplateId; }
            set { _gachaRewardTemplateId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name=@"ReqClaimVideoAdReward")]
    public class ReqClaimVideoAdReward : IExtensible
    {
        /// <summary>
        /// claimTime has no DefaultValue, and because it is required it is written even at zero. As
        /// a TwosComplement varint, a negative value takes ten bytes.
        /// </summary>
        private long _claimTime;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = true, Name = @"claimTime", DataFormat = DataFormat.TwosComplement)]
        public long claimTime
        {
            get { return _claimTime; }
            set { _claimTime = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name=@"RespClaimVideoAdReward")]
    public class RespClaimVideoAdReward : IExtensible
    {
        /// <summary>
        /// Only the extension store, so an instance serializes to no bytes unless it kept unknown
        /// fields.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
