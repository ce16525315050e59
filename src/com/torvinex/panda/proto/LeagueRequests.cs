/*
 * Contracts for league rooms. ReqGetLeagueRoom and ReqEnrollLeague carry no fields. Their
 * responses return either the league template id, the room's players and streak scores, or the
 * room id and start time. protobuf-net reads and writes them by the tags on each property, and
 * each class keeps unknown tags in its extension object.
 */
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace com.torvinex.panda.proto
{
    [ProtoContract(Name = @"ReqGetLeagueRoom")]
    public class ReqGetLeagueRoom : IExtensible
    {
        /// <summary>
        /// No data members, so the request is told apart only by its message type, and it
        /// serializes to nothing beyond any kept unknown fields.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = @"RespGetLeagueRoom")]
    public class RespGetLeagueRoom : IExtensible
    {
        private string _leagueTemplateId = @"";
        /// <summary>
        /// The list is created once and exposed without a setter. protobuf-net adds decoded
        /// elements to this existing instance, so deserializing into an object that already holds
        /// players appends rather than replaces.
        /// </summary>
        private readonly List<PlayerTournamentTO> _players = new List<PlayerTournamentTO>();
        /// <summary>
        /// Both scores start at zero and are left off the wire while zero.
        /// </summary>
        private long _streakScore = 0L;
        private long _maxStreakScore = 0L;

        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = false, Name = @"leagueTemplateId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string leagueTemplateId
        {
            get { return _leagueTemplateId; }
            set { _leagueTemplateId = value; }
        }

        /// <summary>
        /// Repeated field with no IsRequired or default. An empty list writes nothing, and an
        /// absent tag decodes as an empty list, never null.
        /// </summary>
        [ProtoMember(2, Name = @"players", DataFormat = DataFormat.Default)]
        public List<PlayerTournamentTO> players
        {
            get { return _players; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"streakScore", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long streakScore
        {
            get { return _streakScore; }
            set { _streakScore = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"maxStreakScore", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long maxStreakScore
        {
            get { return _maxStreakScore; }
            set { _maxStreakScore = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = @"ReqEnrollLeague")]
    public class ReqEnrollLeague : IExtensible
    {
        /// <summary>
        /// Like ReqGetLeagueRoom, this request has no fields of its own.
        /// </summary>
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = @"RespEnrollLeague")]
    public class RespEnrollLeague : IExtensible
    {
        private string _leagueTemplateId = "";
        private string _roomId = "";
        /// <summary>
        /// Sent as a TwosComplement varint. Zero, the default, is not written, so a start time of 0
        /// reads back the same as a missing one.
        /// </summary>
        private long _roomStartTime = 0L;

        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = false, Name = @"leagueTemplateId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string leagueTemplateId
        {
            get { return _leagueTemplateId; }
            set { _leagueTemplateId = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"roomId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string roomId
        {
            get { return _roomId; }
            set { _roomId = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"roomStartTime", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long roomStartTime
        {
            get { return _roomStartTime; }
            set { _roomStartTime = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
