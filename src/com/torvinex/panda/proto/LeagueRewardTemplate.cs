/*
 * Holds one protobuf-net record of fourteen numbered fields: a required string id, six optional
 * strings and seven optional 32-bit integers. Every optional member is initialized to the value
 * its DefaultValue attribute names. That match lets the serializer drop zeros and empty strings
 * and lets a reader fall back on the initializer. The members carry data only; nothing here checks
 * ranges, so a negative amount or an unparsed range string passes through unchanged. Unknown field
 * numbers are kept in the extension object for round trips.
 */
using ProtoBuf;
using System.ComponentModel;

namespace com.torvinex.panda.proto
{
    [ProtoContract(Name = @"LeagueRewardTemplate")]
    public class LeagueRewardTemplate : IExtensible
    {

        private string _id;
        /// <summary>
        /// Required and uninitialized, so it is null until set or read, unlike the optional strings
        /// that start empty.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _leagueId = "";
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = @"leagueId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string leagueId
        {
            get { return _leagueId; }
            set { _leagueId = value; }
        }

        private string _leaderboardPositionRange = "";
        /// <summary>
        /// Stored as a raw string with no parsing here; how its text marks a range is left to
        /// whatever reads it.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"leaderboardPositionRange", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string leaderboardPositionRange
        {
            get { return _leaderboardPositionRange; }
            set { _leaderboardPositionRange = value; }
        }

        private int _rewardSolid = default(int);
        /// <summary>
        /// Varint encoding: 100 takes one byte, 1000 two, and a negative reward would take ten; 0
        /// is skipped as the default.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"rewardSolid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rewardSolid
        {
            get { return _rewardSolid; }
            set { _rewardSolid = value; }
        }

        private int _rewardLiquid = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name = @"rewardLiquid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rewardLiquid
        {
            get { return _rewardLiquid; }
            set { _rewardLiquid = value; }
        }

        private int _rewardGas = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name = @"rewardGas", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rewardGas
        {
            get { return _rewardGas; }
            set { _rewardGas = value; }
        }

        private int _rewardPremium = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(7, IsRequired = false, Name = @"rewardPremium", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rewardPremium
        {
            get { return _rewardPremium; }
            set { _rewardPremium = value; }
        }

        private string _qualifiesFor = "";
        [DefaultValue("")]
        [ProtoMember(8, IsRequired = false, Name = @"qualifiesFor", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string qualifiesFor
        {
            get { return _qualifiesFor; }
            set { _qualifiesFor = value; }
        }

        private string _rewardNameKey = "";
        [DefaultValue("")]
        [ProtoMember(9, IsRequired = false, Name = @"rewardNameKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string rewardNameKey
        {
            get { return _rewardNameKey; }
            set { _rewardNameKey = value; }
        }

        private string _rewardDescKey = "";
        [ProtoMember(10, IsRequired = false, Name = @"rewardDescKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string rewardDescKey
        {
            get { return _rewardDescKey; }
            set { _rewardDescKey = value; }
        }

        private string _rewardImage = "";
        [ProtoMember(11, IsRequired = false, Name = @"rewardImage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string rewardImage
        {
            get { return _rewardImage; }
            set { _rewardImage = value; }
        }

        private int _rewardLeaguePoints = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(12, IsRequired = false, Name = @"rewardLeaguePoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rewardLeaguePoints
        {
            get { return _rewardLeaguePoints; }
            set { _rewardLeaguePoints = value; }
        }

        private int _claimTimeExpiryDays = default(int);
        /// <summary>
        /// Another plain integer; 0 matches the default and is not sent, so a reader cannot tell an
        /// explicit 0 from an unset value.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(13, IsRequired = false, Name = @"claimTimeExpiryDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int claimTimeExpiryDays
        {
            get { return _claimTimeExpiryDays; }
            set { _claimTimeExpiryDays = value; }
        }

        private int _rewardGold = default(int);
        /// <summary>
        /// Field 14 follows field 13 even though it sits apart from the other reward amounts; only
        /// the number matters on the wire, so member order in the class can change freely.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(14, IsRequired = false, Name = @"rewardGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rewardGold
        {
            get { return _rewardGold; }
            set { _rewardGold = value; }
        }
        private IExtension extensionObject;

        /// <summary>
        /// Lets protobuf-net fetch or create the store of unrecognized fields; data written with
        /// extra field numbers keeps them when this object is written again.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
