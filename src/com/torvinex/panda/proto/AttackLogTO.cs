/*
 * Holds one attack record as a protobuf message that protobuf-net reads and writes. Each public
 * property wraps a private field under a fixed wire tag, and the serializer reaches the data only
 * through those properties. Optional fields start at the same value their DefaultValue attribute
 * names, so a value left off the wire reads back unchanged. Tags the class does not know are kept
 * in the extension object while reading, so a record can be passed on and written again without
 * losing them.
 */
namespace com.torvinex.panda.proto {
  using System.ComponentModel;
  using ProtoBuf;

  [ProtoContract(Name = @"AttackLogTO")]
  public class AttackLogTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Tags 1, 3, 4, 5 and 6 are this class's only required members. Their backing fields have no
    /// initialiser, so the strings start as null and the numbers as zero until a caller or the
    /// reader sets them.
    /// </summary>
    private string _attackerClide;
    private string _sequenceTime = "";
    private long _attackTime;
    private string _defenderClide;
    private string _defenderName;
    private int _damagePercent;
    private int _attackTrophiesEarned = 0;
    private int _defendTrophiesEarned = 0;
    private long _stolenSolid = 0L;
    private long _stolenLiquid = 0L;
    private string _replayID = "";
    private string _contentVersion = "";
    private string _clientVersion = "";
    private long _contentTime = 0L;
    private bool _ghostVillage = false;
    /// <summary>
    /// Each -1 start value in this class matches its DefaultValue(-1) attribute. protobuf-net
    /// leaves out an optional member whose value equals its declared default, so a record whose
    /// numStars stays -1 carries no tag 16, and a reader gets -1 back from this initialiser. If an
    /// initialiser and its attribute disagreed, an omitted value would read back as the
    /// initialiser's value instead of the one that was set.
    /// </summary>
    private int _numStars = -1;
    private int _attackWarPointsEarned = 0;
    private int _defendWarPointsEarned = 0;
    private int _attackSkillsPointsEarned = -1;
    private int _attackerTrophiesBalanceAfter = -1;
    private int _attackerSolidBalanceAfter = -1;
    private int _attackerLiquidBalanceAfter = -1;
    private int _attackerSkillXpAfter = -1;
    private int _attackerSkillPointsTotalAfter = -1;
    /// <summary>
    /// Holder for unrecognised fields, created lazily. It stays null until protobuf-net asks for it
    /// with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public AttackLogTO() {}

    /// <summary>
    /// The tag number, not the property name, identifies this value on the wire. Renaming the
    /// property keeps stored data readable; changing the number does not.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"attackerClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string attackerClide {
      get { return _attackerClide; }
      set { _attackerClide = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sequenceTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sequenceTime {
      get { return _sequenceTime; }
      set { _sequenceTime = value; }
    }
    /// <summary>
    /// TwosComplement writes a plain varint. A non-negative time stays short, but a negative one is
    /// sign-extended and takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"attackTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long attackTime {
      get { return _attackTime; }
      set { _attackTime = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"defenderClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string defenderClide {
      get { return _defenderClide; }
      set { _defenderClide = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"defenderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string defenderName {
      get { return _defenderName; }
      set { _defenderName = value; }
    }
    /// <summary>
    /// Required, so it is written even at zero. Nothing here checks the range, so any int is
    /// accepted and stored as sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"damagePercent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int damagePercent {
      get { return _damagePercent; }
      set { _damagePercent = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"attackTrophiesEarned", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int attackTrophiesEarned {
      get { return _attackTrophiesEarned; }
      set { _attackTrophiesEarned = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"defendTrophiesEarned", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int defendTrophiesEarned {
      get { return _defendTrophiesEarned; }
      set { _defendTrophiesEarned = value; }
    }
    /// <summary>
    /// Here stolenSolid and stolenLiquid are single 64-bit totals under tags 9 and 10.
    /// BattleResultTO uses the same names for per-building lists of BuildingTheftTO.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"stolenSolid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long stolenSolid {
      get { return _stolenSolid; }
      set { _stolenSolid = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"stolenLiquid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long stolenLiquid {
      get { return _stolenLiquid; }
      set { _stolenLiquid = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"replayID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string replayID {
      get { return _replayID; }
      set { _replayID = value; }
    }
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"contentVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string contentVersion {
      get { return _contentVersion; }
      set { _contentVersion = value; }
    }
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"clientVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clientVersion {
      get { return _clientVersion; }
      set { _clientVersion = value; }
    }
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"contentTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long contentTime {
      get { return _contentTime; }
      set { _contentTime = value; }
    }
    /// <summary>
    /// Written as a 0/1 varint only when true, since false is the declared default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"ghostVillage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool ghostVillage {
      get { return _ghostVillage; }
      set { _ghostVillage = value; }
    }
    /// <summary>
    /// A value of -1 never reaches the wire. Any other value, including 0, is written under tag 16.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"numStars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int numStars {
      get { return _numStars; }
      set { _numStars = value; }
    }
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"attackWarPointsEarned", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int attackWarPointsEarned {
      get { return _attackWarPointsEarned; }
      set { _attackWarPointsEarned = value; }
    }
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"defendWarPointsEarned", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int defendWarPointsEarned {
      get { return _defendWarPointsEarned; }
      set { _defendWarPointsEarned = value; }
    }
    /// <summary>
    /// Starts at -1 like numStars. A reader cannot tell an explicit -1 from a record that never
    /// held this field, because neither puts tag 19 on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"attackSkillsPointsEarned", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int attackSkillsPointsEarned {
      get { return _attackSkillsPointsEarned; }
      set { _attackSkillsPointsEarned = value; }
    }
    /// <summary>
    /// The five balance fields under tags 20 to 24 all default to -1. Each is omitted while it is
    /// -1 and written as a varint otherwise.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"attackerTrophiesBalanceAfter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int attackerTrophiesBalanceAfter {
      get { return _attackerTrophiesBalanceAfter; }
      set { _attackerTrophiesBalanceAfter = value; }
    }
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"attackerSolidBalanceAfter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int attackerSolidBalanceAfter {
      get { return _attackerSolidBalanceAfter; }
      set { _attackerSolidBalanceAfter = value; }
    }
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"attackerLiquidBalanceAfter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int attackerLiquidBalanceAfter {
      get { return _attackerLiquidBalanceAfter; }
      set { _attackerLiquidBalanceAfter = value; }
    }
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"attackerSkillXpAfter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int attackerSkillXpAfter {
      get { return _attackerSkillXpAfter; }
      set { _attackerSkillXpAfter = value; }
    }
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"attackerSkillPointsTotalAfter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int attackerSkillPointsTotalAfter {
      get { return _attackerSkillPointsTotalAfter; }
      set { _attackerSkillPointsTotalAfter = value; }
    }
    /// <summary>
    /// Explicit interface member that protobuf-net calls to store or fetch unknown fields.
    /// Extensible.GetExtensionObject returns the existing holder, or creates one into the ref field
    /// when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
