/*
 * Contracts for tournament rooms and leaderboards. One request asks for a room by its required
 * roomId. Another asks for a slice of a leaderboard by count, start index and an optional
 * contestId. Both responses return a list of PlayerTournamentTO entries. Serialization goes
 * through protobuf-net by the tags on each property, and each class keeps unknown tags in its
 * extension object.
 */
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace com.torvinex.panda.proto
{
    [ProtoContract(Name = @"ReqGetTournamentRoom")]
    public class ReqGetTournamentRoom : IExtensible
    {
        /// <summary>
        /// No initializer, so roomId is null until set. Its required tag is written on every
        /// serialization.
        /// </summary>
        private string _roomId;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = true, Name = @"roomId", DataFormat = DataFormat.Default)]
        public string roomId
        {
            get { return _roomId; }
            set { _roomId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = @"RespGetTournamentRoom")]
    public class RespGetTournamentRoom : IExtensible
    {
        /// <summary>
        /// Read-only list that protobuf-net fills in place. An empty list writes nothing, and a
        /// missing tag decodes as an empty list, not null.
        /// </summary>
        private readonly List<PlayerTournamentTO> _players = new List<PlayerTournamentTO>();
        [ProtoMember(1, Name = @"players", DataFormat = DataFormat.Default)]
        public List<PlayerTournamentTO> players
        {
            get { return _players; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = @"ReqGetTournamentLeaderboard")]
    public class ReqGetTournamentLeaderboard : IExtensible
    {
        /// <summary>
        /// numOfPlayers and startIndex both default to zero and are not written at zero, so a
        /// request with startIndex 0 and one that never set it look the same on the wire.
        /// </summary>
        private int _numOfPlayers = 0;
        private int _startIndex = 0;
        /// <summary>
        /// An empty contestId is left off the wire, the same as one that was never set.
        /// </summary>
        private string _contestId = "";
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = false, Name = @"numOfPlayers", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int numOfPlayers
        {
            get { return _numOfPlayers; }
            set { _numOfPlayers = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"startIndex", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int startIndex
        {
            get { return _startIndex; }
            set { _startIndex = value; }
        }
        [ProtoMember(3, IsRequired = false, Name = @"contestId", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string contestId
        {
            get { return _contestId; }
            set { _contestId = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [ProtoContract(Name = @"RespGetTournamentLeaderboard")]
    public class RespGetTournamentLeaderboard : IExtensible
    {
        /// <summary>
        /// Decoding into an instance that already holds players appends the new entries after the
        /// old ones, because the list is reused rather than replaced.
        /// </summary>
        private readonly List<PlayerTournamentTO> _players = new List<PlayerTournamentTO>();
        [ProtoMember(1, Name = @"players", DataFormat = DataFormat.Default)]
        public List<PlayerTournamentTO> players
        {
            get { return _players; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
