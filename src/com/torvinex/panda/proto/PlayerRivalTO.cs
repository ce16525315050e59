/*
 * Describes an opponent for a battle as a protobuf-net message. It holds an optional nested
 * PlayerStateTO, four required integer gains and losses, and optional float, flag, list and
 * integer settings under tags 6 to 18. PlayerStateTO can in turn hold a PlayerRivalTO as its
 * battleSession, so the two types nest inside each other on the wire, and each level is written as
 * a length-prefixed sub-message. Optional fields carry DefaultValue attributes that match their
 * initializers, so only values that differ from those defaults are written.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PlayerRivalTO")]
  public class PlayerRivalTO : global::ProtoBuf.IExtensible
  {
    public PlayerRivalTO() {}
    
    /// <summary>
    /// Null by default and not required: a null playerState is not written, and a message without
    /// tag 1 leaves it null.
    /// </summary>
    private PlayerStateTO _playerState = null;
    private int _attackerHonourGain;
    /// <summary>
    /// The binary format identifies this field only by tag 3. Renaming the property would not
    /// change the wire data, but changing the tag would.
    /// </summary>
    private int _attackerhonourLoss;
    private int _attackerWarPointGain;
    private int _attackerWarPointLoss;
    private float _ltRatio = 0F;
    private float _ltCushion = 0F;
    private float _attackPower = 0F;
    private float _defencePower = 0F;
    /// <summary>
    /// Flags with DefaultValue(false) are written only when they are true.
    /// </summary>
    private bool _ghost = false;
    private int _defenderCombatScoreDefence = 0;
    private bool _validation = false;
    /// <summary>
    /// The readonly lists under tags 13 and 16 are never null. Because they have no setter,
    /// deserialization appends each incoming element through the getter.
    /// </summary>
    private readonly global::System.Collections.Generic.List<WeaponBonusTO> _weaponBonus = new global::System.Collections.Generic.List<WeaponBonusTO>();
    private int _defenderCastleLevel = 0;
    /// <summary>
    /// Unlike the other flags, this one starts true and declares DefaultValue(true). Setting it
    /// false writes tag 15, leaving it true writes nothing, and a message without tag 15 reads back
    /// as true.
    /// </summary>
    private bool _warPointByFormula = true;
    private readonly global::System.Collections.Generic.List<PersonalPerkTO> _personalPerks = new global::System.Collections.Generic.List<PersonalPerkTO>();
    private int _attackerMaximumSkillXpGain = 0;
    /// <summary>
    /// Starts at 1 to match DefaultValue(1), so a value of 1 is omitted and an absent tag 18 yields
    /// 1, not 0. A value of 2 is written.
    /// </summary>
    private int _currentPerksVersion = 1;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"playerState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlayerStateTO playerState
    {
      get { return _playerState; }
      set { _playerState = value; }
    }
    /// <summary>
    /// Required, so it is written even when 0, unlike the optional integers further down, which
    /// drop a 0.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"attackerHonourGain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int attackerHonourGain
    {
      get { return _attackerHonourGain; }
      set { _attackerHonourGain = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"attackerhonourLoss", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int attackerhonourLoss
    {
      get { return _attackerhonourLoss; }
      set { _attackerhonourLoss = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"attackerWarPointGain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int attackerWarPointGain
    {
      get { return _attackerWarPointGain; }
      set { _attackerWarPointGain = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"attackerWarPointLoss", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int attackerWarPointLoss
    {
      get { return _attackerWarPointLoss; }
      set { _attackerWarPointLoss = value; }
    }
    /// <summary>
    /// FixedSize writes the float as four raw bytes, so 0.5 and 1000 cost the same. A value of 0
    /// matches the default and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"ltRatio", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float ltRatio
    {
      get { return _ltRatio; }
      set { _ltRatio = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"ltCushion", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float ltCushion
    {
      get { return _ltCushion; }
      set { _ltCushion = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"attackPower", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float attackPower
    {
      get { return _attackPower; }
      set { _attackPower = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"defencePower", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float defencePower
    {
      get { return _defencePower; }
      set { _defencePower = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"ghost", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool ghost
    {
      get { return _ghost; }
      set { _ghost = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"defenderCombatScoreDefence", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int defenderCombatScoreDefence
    {
      get { return _defenderCombatScoreDefence; }
      set { _defenderCombatScoreDefence = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"validation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool validation
    {
      get { return _validation; }
      set { _validation = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(13, Name=@"weaponBonus", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WeaponBonusTO> weaponBonus
    {
      get { return _weaponBonus; }
    }
    /// <summary>
    /// Like the other optional integers, this uses TwosComplement with default 0, so a castle level
    /// of 0 is dropped and 12 takes one byte.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"defenderCastleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int defenderCastleLevel
    {
      get { return _defenderCastleLevel; }
      set { _defenderCastleLevel = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"warPointByFormula", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(true)]
    public bool warPointByFormula
    {
      get { return _warPointByFormula; }
      set { _warPointByFormula = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(16, Name=@"personalPerks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PersonalPerkTO> personalPerks
    {
      get { return _personalPerks; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"attackerMaximumSkillXpGain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int attackerMaximumSkillXpGain
    {
      get { return _attackerMaximumSkillXpGain; }
      set { _attackerMaximumSkillXpGain = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name=@"currentPerksVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(1)]
    public int currentPerksVersion
    {
      get { return _currentPerksVersion; }
      set { _currentPerksVersion = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Fields with tags above 18, or any other tag this class does not map, are kept here and
    /// written back on re-serialization.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
