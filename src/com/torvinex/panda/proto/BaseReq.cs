/*
 * Defines the request envelope that protobuf-net turns into bytes: header fields numbered 1 to 14
 * (an id, a request kind, several strings, clocks and a flag), then one optional nested-message
 * slot per operation, numbered from 101 upward in blocks of hundreds and from 10001 for the debug
 * group. A caller builds a BaseReq, fills the header, assigns the slot for the operation it wants,
 * and passes the object to the serializer, which reads the ProtoMember attributes for tag numbers
 * and encodings. Fields left at their declared default and null slots are not written. Field
 * numbers this class does not know are kept in the extension object.
 */
namespace com.torvinex.panda.proto {
    /// <summary>
    /// The contract name and each member's Name are what protobuf-net reports as schema names. The
    /// binary encoding carries only field numbers, so a C# property can be renamed without changing
    /// the bytes, while changing a ProtoMember number breaks agreement with any peer using the old
    /// number.
    /// </summary>
    [global::ProtoBuf.ProtoContractAttribute(Name=@"BaseReq")]
    public class BaseReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates instances through this public parameterless constructor when
        /// reading, so every field initializer below runs first. Any field absent from the input
        /// keeps its initializer value: a message without field 4 yields contentVersion == ""
        /// rather than null.
        /// </summary>
        public BaseReq() {}
        
        /// <summary>
        /// Backing store for the request id. It has no initializer, so it starts at 0 until a
        /// caller or the reader sets it.
        /// </summary>
        private int _id;
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it is 0, unlike the optional
        /// fields below. TwosComplement means a plain varint after the tag byte 0x08 ((1 &lt;&lt;
        /// 3) | wire type 0). For id 5 the bytes are 08 05, and for id 300 they are 08 AC 02. A
        /// negative id is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// The initializer and the DefaultValue attribute hold the same enum member. An untouched
        /// request therefore leaves field 2 out, and a reader that finds no field 2 keeps
        /// UnknownReqRepType. The enum's numeric value goes out as a varint. The class does not
        /// itself check that this value matches the payload slot that is filled.
        /// </summary>
        private com.torvinex.panda.proto.ReqRepType _type = ReqRepType.UnknownReqRepType;
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ReqRepType.UnknownReqRepType)]
        public com.torvinex.panda.proto.ReqRepType type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Strings start as "", matching DefaultValue(""), so an empty string is not written and
        /// comes back as "" on read. A non-empty value is written as a length-delimited UTF-8
        /// field: tag (3 &lt;&lt; 3) | 2 = 0x1A, a varint byte count, then the bytes.
        /// </summary>
        private string _authenticationTicket = "";
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"authenticationTicket", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string authenticationTicket
        {
            get { return _authenticationTicket; }
            set { _authenticationTicket = value; }
        }
        /// <summary>
        /// Same string handling as field 3, under field number 4 (tag byte 0x22). An empty value
        /// costs nothing on the wire and reads back as "".
        /// </summary>
        private string _contentVersion = "";
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"contentVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string contentVersion
        {
            get { return _contentVersion; }
            set { _contentVersion = value; }
        }
        /// <summary>
        /// A long left at 0 is omitted because it equals its DefaultValue. Other values use the
        /// same varint as id. For example, 1,000,000 needs three varint bytes after the one-byte
        /// tag 0x28, since it is below 2^21.
        /// </summary>
        private long _lastLoginTime = default(long);
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"lastLoginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long lastLoginTime
        {
            get { return _lastLoginTime; }
            set { _lastLoginTime = value; }
        }
        /// <summary>
        /// A bool at false is omitted. When true it is written as two bytes, 30 01: tag (6 &lt;&lt;
        /// 3) | 0, then varint 1. A reader that sees no field 6 leaves it false.
        /// </summary>
        private bool _simulateProductionMode = default(bool);
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"simulateProductionMode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool simulateProductionMode
        {
            get { return _simulateProductionMode; }
            set { _simulateProductionMode = value; }
        }
        /// <summary>
        /// String field 7 (tag 0x3A), with the same empty-string omission as the other header
        /// strings.
        /// </summary>
        private string _appVersion = "";
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"appVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string appVersion
        {
            get { return _appVersion; }
            set { _appVersion = value; }
        }
        /// <summary>
        /// Field numbers jump from 7 to 11 here. Numbers up to 15 still fit a one-byte tag, so this
        /// is (11 &lt;&lt; 3) | 0 = 0x58 followed by the varint value. It is omitted at 0 like the
        /// other longs.
        /// </summary>
        private long _timestamp = default(long);
        [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        /// <summary>
        /// Length-delimited field 12: tag (12 &lt;&lt; 3) | 2 = 0x62, then the UTF-8 length and
        /// bytes. An empty value is not sent and reads back as "".
        /// </summary>
        private string _deviceUUID = "";
        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"deviceUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string deviceUUID
        {
            get { return _deviceUUID; }
            set { _deviceUUID = value; }
        }
        /// <summary>
        /// Field 13 is encoded exactly like lastLoginTime and timestamp: a varint after tag 0x68,
        /// left out when the value is 0.
        /// </summary>
        private long _contentTimestamp = default(long);
        [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"contentTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long contentTimestamp
        {
            get { return _contentTimestamp; }
            set { _contentTimestamp = value; }
        }
        /// <summary>
        /// Field 14 is the last header field. Its tag is (14 &lt;&lt; 3) | 2 = 0x72, and every
        /// header tag stays one byte because all header numbers are below 16. The nested payload
        /// slots that follow start at 101 and need two-byte tags.
        /// </summary>
        private string _lastGlobalChatId = "";
        [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"lastGlobalChatId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string lastGlobalChatId
        {
            get { return _lastGlobalChatId; }
            set { _lastGlobalChatId = value; }
        }
        /// <summary>
        /// Nested payload slots start here. Each is null by default and matches DefaultValue(null),
        /// so a null slot is not written. A non-null slot is written as tag (101 &lt;&lt; 3) | 2 =
        /// 810, encoded AA 06, then the nested message's length and bytes. An assigned but empty
        /// instance still goes out as AA 06 00, so the reader sees a non-null, empty object.
        /// </summary>
        private com.torvinex.panda.proto.ReqAuditChange _reqAuditChange = default(com.torvinex.panda.proto.ReqAuditChange);
        [global::ProtoBuf.ProtoMemberAttribute(101, IsRequired = false, Name=@"reqAuditChange", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqAuditChange reqAuditChange
        {
            get { return _reqAuditChange; }
            set { _reqAuditChange = value; }
        }
        /// <summary>
        /// Field 102, with the same null-means-absent rule. If the input carries field 102 more
        /// than once, protobuf merges the occurrences into one ReqLogin instead of keeping only the
        /// last.
        /// </summary>
        private com.torvinex.panda.proto.ReqLogin _reqLogin = default(com.torvinex.panda.proto.ReqLogin);
        [global::ProtoBuf.ProtoMemberAttribute(102, IsRequired = false, Name=@"reqLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqLogin reqLogin
        {
            get { return _reqLogin; }
            set { _reqLogin = value; }
        }
        /// <summary>
        /// Field 103. Assigning this property stores whatever reference the caller passes. Nothing
        /// is serialized until the whole BaseReq is written.
        /// </summary>
        private com.torvinex.panda.proto.ReqSyncProfile _reqSyncProfile = default(com.torvinex.panda.proto.ReqSyncProfile);
        [global::ProtoBuf.ProtoMemberAttribute(103, IsRequired = false, Name=@"reqSyncProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqSyncProfile reqSyncProfile
        {
            get { return _reqSyncProfile; }
            set { _reqSyncProfile = value; }
        }
        /// <summary>
        /// Field 104. Because a slot is length-prefixed, a reader built without this member can
        /// still skip it, or keep it in the extension object, without understanding its contents.
        /// </summary>
        private com.torvinex.panda.proto.ReqGetProfile _reqGetProfile = default(com.torvinex.panda.proto.ReqGetProfile);
        [global::ProtoBuf.ProtoMemberAttribute(104, IsRequired = false, Name=@"reqGetProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqGetProfile reqGetProfile
        {
            get { return _reqGetProfile; }
            set { _reqGetProfile = value; }
        }
        /// <summary>
        /// Field 105, read and written the same way as the other nested payload slots.
        /// </summary>
        private com.torvinex.panda.proto.ReqGetNotifications _reqGetNotifications = default(com.torvinex.panda.proto.ReqGetNotifications);
        [global::ProtoBuf.ProtoMemberAttribute(105, IsRequired = false, Name=@"reqGetNotifications", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqGetNotifications reqGetNotifications
        {
            get { return _reqGetNotifications; }
            set { _reqGetNotifications = value; }
        }
        /// <summary>
        /// Field 108. The slot numbers in this block run 101 to 105, then 108 to 112. Because
        /// numbers are the wire identity, a new slot should take a number not used by any member
        /// here.
        /// </summary>
        private com.torvinex.panda.proto.ReqGetFriends _reqGetFriends = default(com.torvinex.panda.proto.ReqGetFriends);
        [global::ProtoBuf.ProtoMemberAttribute(108, IsRequired = false, Name=@"reqGetFriends", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqGetFriends reqGetFriends
        {
            get { return _reqGetFriends; }
            set { _reqGetFriends = value; }
        }
        /// <summary>
        /// Field 109. Like every slot, it is independent of the type field at 2: the class keeps
        /// each slot on its own and leaves it to the caller which ones to fill.
        /// </summary>
        private com.torvinex.panda.proto.ReqGetClidesByFacebook _reqGetClidesByFacebook = default(com.torvinex.panda.proto.ReqGetClidesByFacebook);
        [global::ProtoBuf.ProtoMemberAttribute(109, IsRequired = false, Name=@"reqGetClidesByFacebook", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqGetClidesByFacebook reqGetClidesByFacebook
        {
            get { return _reqGetClidesByFacebook; }
            set { _reqGetClidesByFacebook = value; }
        }
        /// <summary>
        /// Field 110. A null here costs nothing on the wire, so many defined slots do not make a
        /// typical request larger.
        /// </summary>
        private com.torvinex.panda.proto.ReqSaveFullName _reqSaveFullName = default(com.torvinex.panda.proto.ReqSaveFullName);
        [global::ProtoBuf.ProtoMemberAttribute(110, IsRequired = false, Name=@"reqSaveFullName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqSaveFullName reqSaveFullName
        {
            get { return _reqSaveFullName; }
            set { _reqSaveFullName = value; }
        }
        /// <summary>
        /// Field 111, in the same block as the login and profile slots.
        /// </summary>
        private com.torvinex.panda.proto.ReqSetLocaleConfig _reqSetLocaleConfig = default(com.torvinex.panda.proto.ReqSetLocaleConfig);
        [global::ProtoBuf.ProtoMemberAttribute(111, IsRequired = false, Name=@"reqSetLocaleConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqSetLocaleConfig reqSetLocaleConfig
        {
            get { return _reqSetLocaleConfig; }
            set { _reqSetLocaleConfig = value; }
        }
        /// <summary>
        /// Field 112 is the highest number in the 100 block. Its tag (112 &lt;&lt; 3) | 2 = 898 is
        /// still two bytes.
        /// </summary>
        private com.torvinex.panda.proto.ReqAllInOneLogin _reqAllInOneLogin = default(com.torvinex.panda.proto.ReqAllInOneLogin);
        [global::ProtoBuf.ProtoMemberAttribute(112, IsRequired = false, Name=@"reqAllInOneLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqAllInOneLogin reqAllInOneLogin
        {
            get { return _reqAllInOneLogin; }
            set { _reqAllInOneLogin = value; }
        }
        /// <summary>
        /// Second block of slots, from 301. The tag (301 &lt;&lt; 3) | 2 = 2410 is below 16384, so
        /// it is still a two-byte varint. That holds for every field number up to 2047.
        /// </summary>
        private com.torvinex.panda.proto.ReqPlayersToAttack _reqPlayersToAttack = default(com.torvinex.panda.proto.ReqPlayersToAttack);
        [global::ProtoBuf.ProtoMemberAttribute(301, IsRequired = false, Name=@"reqPlayersToAttack", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqPlayersToAttack reqPlayersToAttack
        {
            get { return _reqPlayersToAttack; }
            set { _reqPlayersToAttack = value; }
        }
        /// <summary>
        /// Field 302, encoded as a length-delimited nested message when non-null.
        /// </summary>
        private com.torvinex.panda.proto.ReqGetLeaderboard _reqGetLeaderboard = default(com.torvinex.panda.proto.ReqGetLeaderboard);
        [global::ProtoBuf.ProtoMemberAttribute(302, IsRequired = false, Name=@"reqGetLeaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqGetLeaderboard reqGetLeaderboard
        {
            get { return _reqGetLeaderboard; }
            set { _reqGetLeaderboard = value; }
        }
        /// <summary>
        /// Field 303. Each slot pairs a private field with its attribute-tagged property, and
        /// protobuf-net reads and writes through the property.
        /// </summary>
        private com.torvinex.panda.proto.ReqGetClanLeaderboard _reqGetClanLeaderboard = default(com.torvinex.panda.proto.ReqGetClanLeaderboard);
        [global::ProtoBuf.ProtoMemberAttribute(303, IsRequired = false, Name=@"reqGetClanLeaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqGetClanLeaderboard reqGetClanLeaderboard
        {
            get { return _reqGetClanLeaderboard; }
            set { _reqGetClanLeaderboard = value; }
        }
        /// <summary>
        /// Field 304, with the same null-omitted and merge-on-repeat behaviour as the other slots.
        /// </summary>
        private com.torvinex.panda.proto.ReqAttackPlayer _reqAttackPlayer = default(com.torvinex.panda.proto.ReqAttackPlayer);
        [global::ProtoBuf.ProtoMemberAttribute(304, IsRequired = false, Name=@"reqAttackPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqAttackPlayer reqAttackPlayer
        {
            get { return _reqAttackPlayer; }
            set { _reqAttackPlayer = value; }
        }
        /// <summary>
        /// Field 305. After this the block continues at 308.
        /// </summary>
        private com.torvinex.panda.proto.ReqGetBattleReplay _reqGetBattleReplay = default(com.torvinex.panda.proto.ReqGetBattleReplay);
        [global::ProtoBuf.ProtoMemberAttribute(305, IsRequired = false, Name=@"reqGetBattleReplay", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqGetBattleReplay reqGetBattleReplay
        {
            get { return _reqGetBattleReplay; }
            set { _reqGetBattleReplay = value; }
        }
        /// <summary>
        /// Field 308, read and written like every other slot.
        /// </summary>
        private com.torvinex.panda.proto.ReqGetContestLeaderboard _reqGetContestLeaderboard = default(com.torvinex.panda.proto.ReqGetContestLeaderboard);
        [global::ProtoBuf.ProtoMemberAttribute(308, IsRequired = false, Name=@"reqGetContestLeaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqGetContestLeaderboard reqGetContestLeaderboard
        {
            get { return _reqGetContestLeaderboard; }
            set { _reqGetContestLeaderboard = value; }
        }
        /// <summary>
        /// Field 309, in the 300 block.
        /// </summary>
        private com.torvinex.panda.proto.ReqEnrollContest _reqEnrollContest = default(com.torvinex.panda.proto.ReqEnrollContest);
        [global::ProtoBuf.ProtoMemberAttribute(309, IsRequired = false, Name=@"reqEnrollContest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqEnrollContest reqEnrollContest
        {
            get { return _reqEnrollContest; }
            set { _reqEnrollContest = value; }
        }
        /// <summary>
        /// Field 310. The declaration order here matches ascending field number. protobuf-net
        /// orders its output by field number, not by source position.
        /// </summary>
        private com.torvinex.panda.proto.ReqEnrollTournament _reqEnrollTournament = default(com.torvinex.panda.proto.ReqEnrollTournament);
        [global::ProtoBuf.ProtoMemberAttribute(310, IsRequired = false, Name=@"reqEnrollTournament", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqEnrollTournament reqEnrollTournament
        {
            get { return _reqEnrollTournament; }
            set { _reqEnrollTournament = value; }
        }
        /// <summary>
        /// Field 311, a nested message that is left out when null.
        /// </summary>
        private com.torvinex.panda.proto.ReqGetTournamentRoom _reqGetTournamentRoom = default(com.torvinex.panda.proto.ReqGetTournamentRoom);
        [global::ProtoBuf.ProtoMemberAttribute(311, IsRequired = false, Name=@"reqGetTournamentRoom", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqGetTournamentRoom reqGetTournamentRoom
        {
            get { return _reqGetTournamentRoom; }
            set { _reqGetTournamentRoom = value; }
        }
        /// <summary>
        /// Field 312, in the 300 block.
        /// </summary>
        private com.torvinex.panda.proto.ReqGetTournamentLeaderboard _reqGetTournamentLeaderboard = default(com.torvinex.panda.proto.ReqGetTournamentLeaderboard);
        [global::ProtoBuf.ProtoMemberAttribute(312, IsRequired = false, Name=@"reqGetTournamentLeaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqGetTournamentLeaderboard reqGetTournamentLeaderboard
        {
            get { return _reqGetTournamentLeaderboard; }
            set { _reqGetTournamentLeaderboard = value; }
        }
        /// <summary>
        /// Field 313, a nested message that is left out when null.
        /// </summary>
        private com.torvinex.panda.proto.ReqGetTerritoryWarLeaderboard _reqGetTerritoryWarLeaderboard = default(com.torvinex.panda.proto.ReqGetTerritoryWarLeaderboard);
        [global::ProtoBuf.ProtoMemberAttribute(313, IsRequired = false, Name=@"reqGetTerritoryWarLeaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqGetTerritoryWarLeaderboard reqGetTerritoryWarLeaderboard
        {
            get { return _reqGetTerritoryWarLeaderboard; }
            set { _reqGetTerritoryWarLeaderboard = value; }
        }
        /// <summary>
        /// Field 314, in the 300 block.
        /// </summary>
        private com.torvinex.panda.proto.ReqGetTerritoryWarNodes _reqGetTerritoryWarNodes = default(com.torvinex.panda.proto.ReqGetTerritoryWarNodes);
        [global::ProtoBuf.ProtoMemberAttribute(314, IsRequired = false, Name=@"reqGetTerritoryWarNodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqGetTerritoryWarNodes reqGetTerritoryWarNodes
        {
            get { return _reqGetTerritoryWarNodes; }
            set { _reqGetTerritoryWarNodes = value; }
        }
        /// <summary>
        /// Field 315, a nested message that is left out when null.
        /// </summary>
        private com.torvinex.panda.proto.ReqGetLeagueRoom _reqGetLeagueRoom = default(com.torvinex.panda.proto.ReqGetLeagueRoom);
        [global::ProtoBuf.ProtoMemberAttribute(315, IsRequired = false, Name=@"reqGetLeagueRoom", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqGetLeagueRoom reqGetLeagueRoom
        {
            get { return _reqGetLeagueRoom; }
            set { _reqGetLeagueRoom = value; }
        }
        /// <summary>
        /// Field 316, in the 300 block.
        /// </summary>
        private com.torvinex.panda.proto.ReqEnrollLeague _reqEnrollLeague = default(com.torvinex.panda.proto.ReqEnrollLeague);
        [global::ProtoBuf.ProtoMemberAttribute(316, IsRequired = false, Name=@"reqEnrollLeague", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqEnrollLeague reqEnrollLeague
        {
            get { return _reqEnrollLeague; }
            set { _reqEnrollLeague = value; }
        }
        /// <summary>
        /// Field 317, a nested message that is left out when null.
        /// </summary>
        private com.torvinex.panda.proto.ReqGetClanTournamentLeaderboard _reqGetClanTournamentLeaderboard = default(com.torvinex.panda.proto.ReqGetClanTournamentLeaderboard);
        [global::ProtoBuf.ProtoMemberAttribute(317, IsRequired = false, Name=@"reqGetClanTournamentLeaderboard", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqGetClanTournamentLeaderboard reqGetClanTournamentLeaderboard
        {
            get { return _reqGetClanTournamentLeaderboard; }
            set { _reqGetClanTournamentLeaderboard = value; }
        }
        /// <summary>
        /// Field 318, in the 300 block.
        /// </summary>
        private com.torvinex.panda.proto.ReqClaimGacha _reqClaimGacha = default(com.torvinex.panda.proto.ReqClaimGacha);
        [global::ProtoBuf.ProtoMemberAttribute(318, IsRequired = false, Name=@"reqClaimGacha", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqClaimGacha reqClaimGacha
        {
            get { return _reqClaimGacha; }
            set { _reqClaimGacha = value; }
        }
        /// <summary>
        /// Field 319. The C# type and property name differ in letter case from field 317's names,
        /// and both are used as they stand.
        /// </summary>
        private com.torvinex.panda.proto.ReqGetClanTournamentLeaderBoardPosition _reqGetClanTournamentLeaderBoardPosition = default(com.torvinex.panda.proto.ReqGetClanTournamentLeaderBoardPosition);
        [global::ProtoBuf.ProtoMemberAttribute(319, IsRequired = false, Name=@"reqGetClanTournamentLeaderBoardPosition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqGetClanTournamentLeaderBoardPosition reqGetClanTournamentLeaderBoardPosition
        {
            get { return _reqGetClanTournamentLeaderBoardPosition; }
            set { _reqGetClanTournamentLeaderBoardPosition = value; }
        }
        /// <summary>
        /// Field 320, a nested message that is left out when null.
        /// </summary>
        private com.torvinex.panda.proto.ReqClearPersonalPerks _reqClearPersonalPerks = default(com.torvinex.panda.proto.ReqClearPersonalPerks);
        [global::ProtoBuf.ProtoMemberAttribute(320, IsRequired = false, Name=@"reqClearPersonalPerks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqClearPersonalPerks reqClearPersonalPerks
        {
            get { return _reqClearPersonalPerks; }
            set { _reqClearPersonalPerks = value; }
        }
        /// <summary>
        /// Field 321 is the last slot in the 300 block.
        /// </summary>
        private com.torvinex.panda.proto.ReqClaimVideoAdReward _reqClaimVideoAdReward = default(com.torvinex.panda.proto.ReqClaimVideoAdReward);
        [global::ProtoBuf.ProtoMemberAttribute(321, IsRequired = false, Name=@"reqClaimVideoAdReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqClaimVideoAdReward reqClaimVideoAdReward
        {
            get { return _reqClaimVideoAdReward; }
            set { _reqClaimVideoAdReward = value; }
        }
        /// <summary>
        /// Third block, from 401. Its tag (401 &lt;&lt; 3) | 2 = 3210 is still two bytes.
        /// </summary>
        private com.torvinex.panda.proto.ReqGetClan _reqGetClan = default(com.torvinex.panda.proto.ReqGetClan);
        [global::ProtoBuf.ProtoMemberAttribute(401, IsRequired = false, Name=@"reqGetClan", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqGetClan reqGetClan
        {
            get { return _reqGetClan; }
            set { _reqGetClan = value; }
        }
        /// <summary>
        /// Field 403, a nested message that is left out when null.
        /// </summary>
        private com.torvinex.panda.proto.ReqLeaveClan _reqLeaveClan = default(com.torvinex.panda.proto.ReqLeaveClan);
        [global::ProtoBuf.ProtoMemberAttribute(403, IsRequired = false, Name=@"reqLeaveClan", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqLeaveClan reqLeaveClan
        {
            get { return _reqLeaveClan; }
            set { _reqLeaveClan = value; }
        }
        /// <summary>
        /// Field 406, in the 400 block.
        /// </summary>
        private com.torvinex.panda.proto.ReqCreateClan _reqCreateClan = default(com.torvinex.panda.proto.ReqCreateClan);
        [global::ProtoBuf.ProtoMemberAttribute(406, IsRequired = false, Name=@"reqCreateClan", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqCreateClan reqCreateClan
        {
            get { return _reqCreateClan; }
            set { _reqCreateClan = value; }
        }
        /// <summary>
        /// Field 408. The next serialized slot after it is 409, declared below the auto-property
        /// that has no ProtoMember attribute.
        /// </summary>
        private com.torvinex.panda.proto.ReqSearchClan _reqSearchClan = default(com.torvinex.panda.proto.ReqSearchClan);
        [global::ProtoBuf.ProtoMemberAttribute(408, IsRequired = false, Name=@"reqSearchClan", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqSearchClan reqSearchClan
        {
            get { return _reqSearchClan; }
            set { _reqSearchClan = value; }
        }
        /// <summary>
        /// Not a protobuf member: the serializer has no key for ReqGetAllClans, so this never goes on the wire.
        /// </summary>
        public com.torvinex.panda.proto.ReqGetAllClans reqGetAllClans { get; set; }
        /// <summary>
        /// Field 409 carries the attribute, so unlike the property just above, it is written when
        /// non-null and filled in on read.
        /// </summary>
        private com.torvinex.panda.proto.ReqGetFriendClans _reqGetFriendClans = default(com.torvinex.panda.proto.ReqGetFriendClans);
        [global::ProtoBuf.ProtoMemberAttribute(409, IsRequired = false, Name=@"reqGetFriendClans", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqGetFriendClans reqGetFriendClans
        {
            get { return _reqGetFriendClans; }
            set { _reqGetFriendClans = value; }
        }
        /// <summary>
        /// Field 410, a nested message that is left out when null.
        /// </summary>
        private com.torvinex.panda.proto.ReqRecommendClan _reqRecommendClan = default(com.torvinex.panda.proto.ReqRecommendClan);
        [global::ProtoBuf.ProtoMemberAttribute(410, IsRequired = false, Name=@"reqRecommendClan", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqRecommendClan reqRecommendClan
        {
            get { return _reqRecommendClan; }
            set { _reqRecommendClan = value; }
        }
        /// <summary>
        /// Field 411, in the 400 block.
        /// </summary>
        private com.torvinex.panda.proto.ReqDonateTroop _reqDonateTroop = default(com.torvinex.panda.proto.ReqDonateTroop);
        [global::ProtoBuf.ProtoMemberAttribute(411, IsRequired = false, Name=@"reqDonateTroop", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqDonateTroop reqDonateTroop
        {
            get { return _reqDonateTroop; }
            set { _reqDonateTroop = value; }
        }
        /// <summary>
        /// Field 412, a nested message that is left out when null.
        /// </summary>
        private com.torvinex.panda.proto.ReqDonateWarChest _reqDonateWarChest = default(com.torvinex.panda.proto.ReqDonateWarChest);
        [global::ProtoBuf.ProtoMemberAttribute(412, IsRequired = false, Name=@"reqDonateWarChest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqDonateWarChest reqDonateWarChest
        {
            get { return _reqDonateWarChest; }
            set { _reqDonateWarChest = value; }
        }
        /// <summary>
        /// Field 413 is the last slot in the 400 block.
        /// </summary>
        private com.torvinex.panda.proto.ReqPlaceWarWeapon _reqPlaceWarWeapon = default(com.torvinex.panda.proto.ReqPlaceWarWeapon);
        [global::ProtoBuf.ProtoMemberAttribute(413, IsRequired = false, Name=@"reqPlaceWarWeapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqPlaceWarWeapon reqPlaceWarWeapon
        {
            get { return _reqPlaceWarWeapon; }
            set { _reqPlaceWarWeapon = value; }
        }
        /// <summary>
        /// Field 500 begins a shorter block. The tag (500 &lt;&lt; 3) | 2 = 4002 is two bytes.
        /// </summary>
        private com.torvinex.panda.proto.ReqGetNodeProgress _reqGetNodeProgress = default(com.torvinex.panda.proto.ReqGetNodeProgress);
        [global::ProtoBuf.ProtoMemberAttribute(500, IsRequired = false, Name=@"reqGetNodeProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqGetNodeProgress reqGetNodeProgress
        {
            get { return _reqGetNodeProgress; }
            set { _reqGetNodeProgress = value; }
        }
        /// <summary>
        /// Field 501, a nested message that is left out when null.
        /// </summary>
        private com.torvinex.panda.proto.ReqGetNodeWorld _reqGetNodeWorld = default(com.torvinex.panda.proto.ReqGetNodeWorld);
        [global::ProtoBuf.ProtoMemberAttribute(501, IsRequired = false, Name=@"reqGetNodeWorld", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqGetNodeWorld reqGetNodeWorld
        {
            get { return _reqGetNodeWorld; }
            set { _reqGetNodeWorld = value; }
        }
        /// <summary>
        /// Field 700 sits alone in its block, with a two-byte tag of 5602.
        /// </summary>
        private com.torvinex.panda.proto.ReqValidateReceipt _reqValidateReceipt = default(com.torvinex.panda.proto.ReqValidateReceipt);
        [global::ProtoBuf.ProtoMemberAttribute(700, IsRequired = false, Name=@"reqValidateReceipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqValidateReceipt reqValidateReceipt
        {
            get { return _reqValidateReceipt; }
            set { _reqValidateReceipt = value; }
        }
        /// <summary>
        /// Field 750, also alone in its block, read and written like the other slots.
        /// </summary>
        private com.torvinex.panda.proto.ReqGetNewsFeed _reqGetNewsFeed = default(com.torvinex.panda.proto.ReqGetNewsFeed);
        [global::ProtoBuf.ProtoMemberAttribute(750, IsRequired = false, Name=@"reqGetNewsFeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqGetNewsFeed reqGetNewsFeed
        {
            get { return _reqGetNewsFeed; }
            set { _reqGetNewsFeed = value; }
        }
        /// <summary>
        /// Field 800 begins the account-linking block, with numbers 800, 802, 804, 806 and 807.
        /// </summary>
        private com.torvinex.panda.proto.ReqAttachFacebook _reqAttachFacebook = default(com.torvinex.panda.proto.ReqAttachFacebook);
        [global::ProtoBuf.ProtoMemberAttribute(800, IsRequired = false, Name=@"reqAttachFacebook", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqAttachFacebook reqAttachFacebook
        {
            get { return _reqAttachFacebook; }
            set { _reqAttachFacebook = value; }
        }
        /// <summary>
        /// Field 802, a nested message that is left out when null.
        /// </summary>
        private com.torvinex.panda.proto.ReqAttachGameCenter _reqAttachGameCenter = default(com.torvinex.panda.proto.ReqAttachGameCenter);
        [global::ProtoBuf.ProtoMemberAttribute(802, IsRequired = false, Name=@"reqAttachGameCenter", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqAttachGameCenter reqAttachGameCenter
        {
            get { return _reqAttachGameCenter; }
            set { _reqAttachGameCenter = value; }
        }
        /// <summary>
        /// Field 804, in the 800 block.
        /// </summary>
        private com.torvinex.panda.proto.ReqGetIdentity _reqGetIdentity = default(com.torvinex.panda.proto.ReqGetIdentity);
        [global::ProtoBuf.ProtoMemberAttribute(804, IsRequired = false, Name=@"reqGetIdentity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqGetIdentity reqGetIdentity
        {
            get { return _reqGetIdentity; }
            set { _reqGetIdentity = value; }
        }
        /// <summary>
        /// Field 806. The odd name is used exactly as declared, and the slot follows the same
        /// null-omitted rule as the rest.
        /// </summary>
        private com.torvinex.panda.proto.ReqAttachDeviceCintaToken _reqAttachDeviceCintaToken = default(com.torvinex.panda.proto.ReqAttachDeviceCintaToken);
        [global::ProtoBuf.ProtoMemberAttribute(806, IsRequired = false, Name=@"reqAttachDeviceCintaToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqAttachDeviceCintaToken reqAttachDeviceCintaToken
        {
            get { return _reqAttachDeviceCintaToken; }
            set { _reqAttachDeviceCintaToken = value; }
        }
        /// <summary>
        /// Field 807 closes the 800 block. Its tag (807 &lt;&lt; 3) | 2 = 6458 is the last two-byte
        /// tag here.
        /// </summary>
        private com.torvinex.panda.proto.ReqAttachGooglePlay _reqAttachGooglePlay = default(com.torvinex.panda.proto.ReqAttachGooglePlay);
        [global::ProtoBuf.ProtoMemberAttribute(807, IsRequired = false, Name=@"reqAttachGooglePlay", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqAttachGooglePlay reqAttachGooglePlay
        {
            get { return _reqAttachGooglePlay; }
            set { _reqAttachGooglePlay = value; }
        }
        /// <summary>
        /// The debug group starts at 10001. Its tag (10001 &lt;&lt; 3) | 2 = 80010 exceeds 16383,
        /// so it takes three bytes: 8A F1 04. Each debug slot therefore costs one byte more in
        /// framing than the lower-numbered slots.
        /// </summary>
        private com.torvinex.panda.proto.ReqDebugRemoveCloak _reqDebugRemoveCloak = default(com.torvinex.panda.proto.ReqDebugRemoveCloak);
        [global::ProtoBuf.ProtoMemberAttribute(10001, IsRequired = false, Name=@"reqDebugRemoveCloak", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqDebugRemoveCloak reqDebugRemoveCloak
        {
            get { return _reqDebugRemoveCloak; }
            set { _reqDebugRemoveCloak = value; }
        }
        /// <summary>
        /// Field 10002, a nested message that is left out when null.
        /// </summary>
        private com.torvinex.panda.proto.ReqDebugGameContent _reqDebugGameContent = default(com.torvinex.panda.proto.ReqDebugGameContent);
        [global::ProtoBuf.ProtoMemberAttribute(10002, IsRequired = false, Name=@"reqDebugGameContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqDebugGameContent reqDebugGameContent
        {
            get { return _reqDebugGameContent; }
            set { _reqDebugGameContent = value; }
        }
        /// <summary>
        /// Field 10003, in the debug group.
        /// </summary>
        private com.torvinex.panda.proto.ReqDebugGameClock _reqDebugGameClock = default(com.torvinex.panda.proto.ReqDebugGameClock);
        [global::ProtoBuf.ProtoMemberAttribute(10003, IsRequired = false, Name=@"reqDebugGameClock", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqDebugGameClock reqDebugGameClock
        {
            get { return _reqDebugGameClock; }
            set { _reqDebugGameClock = value; }
        }
        /// <summary>
        /// Field 10004, with the same merge-on-repeat rule as the other slots.
        /// </summary>
        private com.torvinex.panda.proto.ReqDebugDeletePlayer _reqDebugDeletePlayer = default(com.torvinex.panda.proto.ReqDebugDeletePlayer);
        [global::ProtoBuf.ProtoMemberAttribute(10004, IsRequired = false, Name=@"reqDebugDeletePlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqDebugDeletePlayer reqDebugDeletePlayer
        {
            get { return _reqDebugDeletePlayer; }
            set { _reqDebugDeletePlayer = value; }
        }
        /// <summary>
        /// Field 10005, a nested message that is left out when null.
        /// </summary>
        private com.torvinex.panda.proto.ReqDebugAddNotification _reqDebugAddNotification = default(com.torvinex.panda.proto.ReqDebugAddNotification);
        [global::ProtoBuf.ProtoMemberAttribute(10005, IsRequired = false, Name=@"reqDebugAddNotification", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqDebugAddNotification reqDebugAddNotification
        {
            get { return _reqDebugAddNotification; }
            set { _reqDebugAddNotification = value; }
        }
        /// <summary>
        /// Field 10006, in the debug group.
        /// </summary>
        private com.torvinex.panda.proto.ReqDebugEndClanWar _reqDebugEndClanWar = default(com.torvinex.panda.proto.ReqDebugEndClanWar);
        [global::ProtoBuf.ProtoMemberAttribute(10006, IsRequired = false, Name=@"reqDebugEndClanWar", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqDebugEndClanWar reqDebugEndClanWar
        {
            get { return _reqDebugEndClanWar; }
            set { _reqDebugEndClanWar = value; }
        }
        /// <summary>
        /// Field 10007, a nested message that is left out when null.
        /// </summary>
        private com.torvinex.panda.proto.ReqDebugRemoveShield _reqDebugRemoveShield = default(com.torvinex.panda.proto.ReqDebugRemoveShield);
        [global::ProtoBuf.ProtoMemberAttribute(10007, IsRequired = false, Name=@"reqDebugRemoveShield", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqDebugRemoveShield reqDebugRemoveShield
        {
            get { return _reqDebugRemoveShield; }
            set { _reqDebugRemoveShield = value; }
        }
        /// <summary>
        /// Field 10008, in the debug group.
        /// </summary>
        private com.torvinex.panda.proto.ReqDebugTroopRequestOverride _reqDebugTroopRequestOverride = default(com.torvinex.panda.proto.ReqDebugTroopRequestOverride);
        [global::ProtoBuf.ProtoMemberAttribute(10008, IsRequired = false, Name=@"reqDebugTroopRequestOverride", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqDebugTroopRequestOverride reqDebugTroopRequestOverride
        {
            get { return _reqDebugTroopRequestOverride; }
            set { _reqDebugTroopRequestOverride = value; }
        }
        /// <summary>
        /// Field 10009, a nested message that is left out when null.
        /// </summary>
        private com.torvinex.panda.proto.ReqDebugAddCloak _reqDebugAddCloak = default(com.torvinex.panda.proto.ReqDebugAddCloak);
        [global::ProtoBuf.ProtoMemberAttribute(10009, IsRequired = false, Name=@"reqDebugAddCloak", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqDebugAddCloak reqDebugAddCloak
        {
            get { return _reqDebugAddCloak; }
            set { _reqDebugAddCloak = value; }
        }
        /// <summary>
        /// Field 10010, in the debug group.
        /// </summary>
        private com.torvinex.panda.proto.ReqDebugAttackPlayer _reqDebugAttackPlayer = default(com.torvinex.panda.proto.ReqDebugAttackPlayer);
        [global::ProtoBuf.ProtoMemberAttribute(10010, IsRequired = false, Name=@"reqDebugAttackPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqDebugAttackPlayer reqDebugAttackPlayer
        {
            get { return _reqDebugAttackPlayer; }
            set { _reqDebugAttackPlayer = value; }
        }
        /// <summary>
        /// Field 10011, a nested message that is left out when null.
        /// </summary>
        private com.torvinex.panda.proto.ReqDebugGiveBonusBundle _reqDebugGiveBonusBundle = default(com.torvinex.panda.proto.ReqDebugGiveBonusBundle);
        [global::ProtoBuf.ProtoMemberAttribute(10011, IsRequired = false, Name=@"reqDebugGiveBonusBundle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqDebugGiveBonusBundle reqDebugGiveBonusBundle
        {
            get { return _reqDebugGiveBonusBundle; }
            set { _reqDebugGiveBonusBundle = value; }
        }
        /// <summary>
        /// Field 10012 is the highest field number declared in the class.
        /// </summary>
        private com.torvinex.panda.proto.ReqDebugStartClanWar _reqDebugStartClanWar = default(com.torvinex.panda.proto.ReqDebugStartClanWar);
        [global::ProtoBuf.ProtoMemberAttribute(10012, IsRequired = false, Name=@"reqDebugStartClanWar", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public com.torvinex.panda.proto.ReqDebugStartClanWar reqDebugStartClanWar
        {
            get { return _reqDebugStartClanWar; }
            set { _reqDebugStartClanWar = value; }
        }
        /// <summary>
        /// Holds fields that arrive with numbers this class does not declare. It stays null until
        /// protobuf-net needs to store one, and its contents are written back out when the object
        /// is serialized again, so a read-modify-write keeps them.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// protobuf-net calls this explicit IExtensible member. Passing the field by ref lets the
        /// Extensible helper create and store the buffer when createIfMissing is true, which is
        /// what happens when the reader meets an unknown field. When it is false, the current value
        /// is returned, which may be null.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
