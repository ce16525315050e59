/*
 * Defines protobuf-net message contracts for league start and end, clan tournament end and clan
 * leaderboard rows, as plain data with no logic. Each property maps to a numbered protobuf field.
 * The number, not the property name or its place in the class, identifies the field on the wire.
 * Required members are written even when they hold their default. Optional members marked with
 * DefaultValue are left out when they equal that default, and read back as their field initializer
 * when absent. Each class keeps its own extension object, so fields it does not declare survive a
 * read followed by a write.
 */
namespace com.torvinex.panda.proto {
  
  /// <summary>
  /// The contract Name is the message name protobuf-net reports for this type, for example in a
  /// generated schema. Renaming the C# class alone does not change it.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"LeagueStartNotificationTO")]
  public class LeagueStartNotificationTO : global::ProtoBuf.IExtensible {
    private string _leagueId;
    /// <summary>
    /// Field 1 is written as a length-prefixed string. IsRequired makes protobuf-net emit it on
    /// every write, even when it is empty. Peers decode by field number, so changing the number
    /// breaks existing data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"leagueId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string leagueId {
      get { return _leagueId; }
      set { _leagueId = value; }
    }
    private string _leagueRoomId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"leagueRoomId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string leagueRoomId {
      get { return _leagueRoomId; }
      set { _leagueRoomId = value; }
    }
    private long _leagueStartTime;
    /// <summary>
    /// TwosComplement stores the long as a plain varint. A non-negative value such as 1000 takes
    /// two bytes, while any negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"leagueStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long leagueStartTime {
      get { return _leagueStartTime; }
      set { _leagueStartTime = value; }
    }
    /// <summary>
    /// Holds wire fields this class does not declare, so they are written out again on the next
    /// serialize. It stays null until GetExtensionObject is called with createIfMissing set to
    /// true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"LeagueEndNotificationTO")]
  public class LeagueEndNotificationTO : global::ProtoBuf.IExtensible {
    private string _leagueId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"leagueId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string leagueId {
      get { return _leagueId; }
      set { _leagueId = value; }
    }
    private string _leagueRoomId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"leagueRoomId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string leagueRoomId {
      get { return _leagueRoomId; }
      set { _leagueRoomId = value; }
    }
    /// <summary>
    /// Optional with an empty-string default. A rewardId of "" is not written, and a message
    /// without field 3 reads back as "". An empty id and an absent one therefore look the same.
    /// </summary>
    private string _rewardId = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewardId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardId {
      get { return _rewardId; }
      set { _rewardId = value; }
    }
    private int _position;
    /// <summary>
    /// Required even when zero: a position of 0 is still written as field 4, as is a score of 0 in
    /// field 5.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int position {
      get { return _position; }
      set { _position = value; }
    }
    private int _score;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score {
      get { return _score; }
      set { _score = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"ClanTournamentEndNotificationTO")]
  public class ClanTournamentEndNotificationTO : global::ProtoBuf.IExtensible {
    private string _clanTournamentId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"clanTournamentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clanTournamentId {
      get { return _clanTournamentId; }
      set { _clanTournamentId = value; }
    }
    /// <summary>
    /// Unlike the league end message, rewardId is required here, so it is written on every
    /// serialize, even when it is "".
    /// </summary>
    private string _rewardId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rewardId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardId {
      get { return _rewardId; }
      set { _rewardId = value; }
    }
    private int _position;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int position {
      get { return _position; }
      set { _position = value; }
    }
    private int _score;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score {
      get { return _score; }
      set { _score = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"ClanLeaderboardTO")]
  public class ClanLeaderboardTO : global::ProtoBuf.IExtensible {
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    private string _name;
    /// <summary>
    /// Tag 7 although declared second. protobuf-net writes fields in tag order, so name goes on the
    /// wire after clanSettings (tag 6). Moving this declaration changes nothing; changing the
    /// number does.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
    private int _xp;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"xp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int xp {
      get { return _xp; }
      set { _xp = value; }
    }
    private int _level;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level {
      get { return _level; }
      set { _level = value; }
    }
    private int _score;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score {
      get { return _score; }
      set { _score = value; }
    }
    private int _memberCount;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"memberCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int memberCount {
      get { return _memberCount; }
      set { _memberCount = value; }
    }
    /// <summary>
    /// Nested message, optional and null by default. A null value writes nothing. A set value is
    /// written as a length-prefixed submessage under field 6.
    /// </summary>
    private com.torvinex.panda.proto.ClanSettingsTO _clanSettings = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"clanSettings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.panda.proto.ClanSettingsTO clanSettings {
      get { return _clanSettings; }
      set { _clanSettings = value; }
    }
    /// <summary>
    /// The war counters default to 0 and are skipped when 0. For example, a clan with warsFought 0
    /// and warsWon 0 writes neither field 8 nor field 9, and a reader gets 0 back for both.
    /// </summary>
    private int _warsFought = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"warsFought", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int warsFought {
      get { return _warsFought; }
      set { _warsFought = value; }
    }
    private int _warsWon = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"warsWon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int warsWon {
      get { return _warsWon; }
      set { _warsWon = value; }
    }
    private int _warStreak = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"warStreak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int warStreak {
      get { return _warStreak; }
      set { _warStreak = value; }
    }
    private int _warBestStreak = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"warBestStreak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int warBestStreak {
      get { return _warBestStreak; }
      set { _warBestStreak = value; }
    }
    /// <summary>
    /// Same rule as the counters: a finishAt of 0 is omitted, so 0 serves both as the value zero
    /// and as "not sent".
    /// </summary>
    private long _finishAt = default(long);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"finishAt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long finishAt {
      get { return _finishAt; }
      set { _finishAt = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
