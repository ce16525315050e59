/*
 * Carries the full outcome of one battle as a protobuf message for protobuf-net. It covers who
 * fought, damage, trophy and war-point changes, stolen resources per building, traps left, troops
 * spent and hero damage. Scalar properties wrap private fields with get/set, and their optional
 * defaults match the field initialisers so omitted values round-trip. Repeated values are readonly
 * lists exposed through getters only, which the reader fills in place. Nested messages such as
 * TrapRemainingListTO and ClanFlagSettingTO default to null and are written only when set. Tags
 * the class does not map are kept in the extension object on read.
 */
namespace com.torvinex.panda.proto {
  using System.Collections.Generic;
  using System.ComponentModel;
  using ProtoBuf;

  [ProtoContract(Name = @"BattleResultTO")]
  public class BattleResultTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Tags 1 to 5 are the required members. Their fields have no initialiser, so the strings start
    /// as null and the numbers as zero until set. Here the names describe the attacker, while
    /// AttackLogTO's required names describe the defender.
    /// </summary>
    private string _defenderClide;
    /// <summary>
    /// Declared second but carried under tag 6. Its position among the declarations has no effect
    /// on how it is identified on the wire.
    /// </summary>
    private string _sequenceTime = "";
    private long _attackTime;
    private string _attackerClide;
    private string _attackerName;
    private int _damagePercent;
    private string _stolenCollectableId = "";
    private bool _collectableWasStolen = false;
    private int _attackTrophiesEarned = 0;
    private int _defendTrophiesEarned = 0;
    private int _attackTrophiesBefore = 0;
    private int _defendTrophiesBefore = 0;
    private bool _attackDonatedTroopsUsed = false;
    private bool _defenceDonatedTroopsUsed = false;
    private bool _castleDestroyed = false;
    /// <summary>
    /// Each list field is readonly and created up front because its property has no setter.
    /// protobuf-net adds decoded items to the existing list through the getter, and an empty list
    /// writes nothing.
    /// </summary>
    private readonly List<com.torvinex.panda.proto.BuildingTheftTO> _stolenSolid = new List<com.torvinex.panda.proto.BuildingTheftTO>();
    private readonly List<com.torvinex.panda.proto.BuildingTheftTO> _stolenLiquid = new List<com.torvinex.panda.proto.BuildingTheftTO>();
    /// <summary>
    /// Null until set; a reader leaves it null when tag 41 is absent.
    /// </summary>
    private com.torvinex.panda.proto.TrapRemainingListTO _trapsRemaining = null;
    private string _replayID = "";
    private bool _revenged = false;
    /// <summary>
    /// Holds plain ints, each written as its own tag-44 varint because the member is not marked
    /// packed.
    /// </summary>
    private readonly List<int> _buildingsDestroyed = new List<int>();
    private string _contentVersion = "";
    private string _clientVersion = "";
    private string _attackerClanId = "";
    private string _attackerClanName = "";
    /// <summary>
    /// Null until set, like trapsRemaining. It is written as a nested message only when an object
    /// is assigned.
    /// </summary>
    private com.torvinex.panda.proto.ClanFlagSettingTO _attackerClanFlag = null;
    private bool _bonusTroopUsed = false;
    private readonly List<com.torvinex.panda.proto.SpentTroopTypeTO> _troopsSpent = new List<com.torvinex.panda.proto.SpentTroopTypeTO>();
    private int _attackWarPointsEarned = 0;
    private int _defendWarPointsEarned = 0;
    private int _attackWarPointsBefore = 0;
    private int _defendWarPointsBefore = 0;
    private long _contentTime = 0L;
    /// <summary>
    /// These two start at -1, not 0, and their DefaultValue attributes say the same. A stolen
    /// amount of 0 is therefore written, while -1 is left off the wire.
    /// </summary>
    private int _liquidStolenFromDefender = -1;
    private int _solidStolenFromDefender = -1;
    /// <summary>
    /// Defender and attacker hero damage are kept in separate lists under tags 59 and 60. Items are
    /// never mixed between them during reading.
    /// </summary>
    private readonly List<com.torvinex.panda.proto.HeroDamageTO> _defenderHeroDamage = new List<com.torvinex.panda.proto.HeroDamageTO>();
    private readonly List<com.torvinex.panda.proto.HeroDamageTO> _attackerHeroDamage = new List<com.torvinex.panda.proto.HeroDamageTO>();
    private int _defenderCastleLevel = 0;
    private string _territoryNodeId = "";
    /// <summary>
    /// The four skill fields below start at 0. AttackLogTO starts its skill-XP-after field at -1,
    /// so copying between the two classes must account for the different "absent" values.
    /// </summary>
    private int _attackerSkillXpAfter = 0;
    private int _attackerSkillXpBefore = 0;
    private int _attackerSkillPointsBefore = 0;
    private int _attackerSkillPointsAfter = 0;
    /// <summary>
    /// Lazily created holder for fields whose tags this class does not map. protobuf-net fills it
    /// during reading and writes its contents back out on serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public BattleResultTO() {}

    /// <summary>
    /// Tag 1, required, so protobuf-net always includes it when serializing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"defenderClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string defenderClide {
      get { return _defenderClide; }
      set { _defenderClide = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"sequenceTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sequenceTime {
      get { return _sequenceTime; }
      set { _sequenceTime = value; }
    }
    /// <summary>
    /// Tag 2 here, while AttackLogTO puts attackTime under tag 3. The two messages share field
    /// names but not tag numbers, so bytes of one cannot be parsed as the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"attackTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long attackTime {
      get { return _attackTime; }
      set { _attackTime = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"attackerClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string attackerClide {
      get { return _attackerClide; }
      set { _attackerClide = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"attackerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string attackerName {
      get { return _attackerName; }
      set { _attackerName = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"damagePercent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int damagePercent {
      get { return _damagePercent; }
      set { _damagePercent = value; }
    }
    /// <summary>
    /// An empty id is the default and is not written. A set id is sent as a length-delimited UTF-8
    /// string under tag 11.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"stolenCollectableId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string stolenCollectableId {
      get { return _stolenCollectableId; }
      set { _stolenCollectableId = value; }
    }
    /// <summary>
    /// Stored apart from stolenCollectableId, and nothing in this class keeps the two in step.
    /// Setting one does not change the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"collectableWasStolen", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool collectableWasStolen {
      get { return _collectableWasStolen; }
      set { _collectableWasStolen = value; }
    }
    /// <summary>
    /// The tags jump from 12 to 31 here. Incoming data carrying tags between them that this class
    /// does not map ends up in the extension object instead of in a property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"attackTrophiesEarned", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int attackTrophiesEarned {
      get { return _attackTrophiesEarned; }
      set { _attackTrophiesEarned = value; }
    }
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"defendTrophiesEarned", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int defendTrophiesEarned {
      get { return _defendTrophiesEarned; }
      set { _defendTrophiesEarned = value; }
    }
    /// <summary>
    /// Before-battle counts default to 0 and are skipped while 0. A reader therefore sees 0 both
    /// when the value was 0 and when it was never sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"attackTrophiesBefore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int attackTrophiesBefore {
      get { return _attackTrophiesBefore; }
      set { _attackTrophiesBefore = value; }
    }
    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"defendTrophiesBefore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int defendTrophiesBefore {
      get { return _defendTrophiesBefore; }
      set { _defendTrophiesBefore = value; }
    }
    /// <summary>
    /// Each bool below is written as a 0/1 varint only when true.
    /// </summary>
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"attackDonatedTroopsUsed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool attackDonatedTroopsUsed {
      get { return _attackDonatedTroopsUsed; }
      set { _attackDonatedTroopsUsed = value; }
    }
    [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"defenceDonatedTroopsUsed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool defenceDonatedTroopsUsed {
      get { return _defenceDonatedTroopsUsed; }
      set { _defenceDonatedTroopsUsed = value; }
    }
    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"castleDestroyed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool castleDestroyed {
      get { return _castleDestroyed; }
      set { _castleDestroyed = value; }
    }
    /// <summary>
    /// Has neither IsRequired nor DefaultValue. Each BuildingTheftTO is written as its own tag-39
    /// entry, so a list of three thefts puts three tag-39 messages on the wire. Merging data into
    /// an instance that already holds items appends to them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(39, Name=@"stolenSolid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<com.torvinex.panda.proto.BuildingTheftTO> stolenSolid {
      get { return _stolenSolid; }
    }
      
    /// <summary>
    /// Same layout as stolenSolid but under tag 40. The two lists are filled independently and may
    /// differ in length.
    /// </summary>
    [global::ProtoBuf.ProtoMember(40, Name=@"stolenLiquid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<com.torvinex.panda.proto.BuildingTheftTO> stolenLiquid {
      get { return _stolenLiquid; }
    }
      
    /// <summary>
    /// Null is the declared default, so tag 41 appears only when an object is set. After reading a
    /// record without it this stays null, and callers must check before reaching into it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"trapsRemaining", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.panda.proto.TrapRemainingListTO trapsRemaining {
      get { return _trapsRemaining; }
      set { _trapsRemaining = value; }
    }
    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"replayID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string replayID {
      get { return _replayID; }
      set { _replayID = value; }
    }
    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"revenged", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool revenged {
      get { return _revenged; }
      set { _revenged = value; }
    }
    /// <summary>
    /// Each destroyed building is a separate int entry. Duplicates are kept, because the list does
    /// nothing to remove them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(44, Name=@"buildingsDestroyed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> buildingsDestroyed {
      get { return _buildingsDestroyed; }
    }
      
    [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"contentVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string contentVersion {
      get { return _contentVersion; }
      set { _contentVersion = value; }
    }
    [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"clientVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clientVersion {
      get { return _clientVersion; }
      set { _clientVersion = value; }
    }
    [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"attackerClanId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string attackerClanId {
      get { return _attackerClanId; }
      set { _attackerClanId = value; }
    }
    [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"attackerClanName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string attackerClanName {
      get { return _attackerClanName; }
      set { _attackerClanName = value; }
    }
    /// <summary>
    /// Written as a nested ClanFlagSettingTO under tag 49 only when not null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"attackerClanFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.panda.proto.ClanFlagSettingTO attackerClanFlag {
      get { return _attackerClanFlag; }
      set { _attackerClanFlag = value; }
    }
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"bonusTroopUsed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool bonusTroopUsed {
      get { return _bonusTroopUsed; }
      set { _bonusTroopUsed = value; }
    }
    /// <summary>
    /// Getter-only like the other lists. Callers add or clear entries on the existing list rather
    /// than assigning a new one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(51, Name=@"troopsSpent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<com.torvinex.panda.proto.SpentTroopTypeTO> troopsSpent {
      get { return _troopsSpent; }
    }
      
    [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"attackWarPointsEarned", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int attackWarPointsEarned {
      get { return _attackWarPointsEarned; }
      set { _attackWarPointsEarned = value; }
    }
    [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"defendWarPointsEarned", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int defendWarPointsEarned {
      get { return _defendWarPointsEarned; }
      set { _defendWarPointsEarned = value; }
    }
    [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"attackWarPointsBefore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int attackWarPointsBefore {
      get { return _attackWarPointsBefore; }
      set { _attackWarPointsBefore = value; }
    }
    [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"defendWarPointsBefore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int defendWarPointsBefore {
      get { return _defendWarPointsBefore; }
      set { _defendWarPointsBefore = value; }
    }
    [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"contentTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long contentTime {
      get { return _contentTime; }
      set { _contentTime = value; }
    }
    /// <summary>
    /// A single int total, distinct from the per-building stolenLiquid list. It is omitted only
    /// while -1, so a value of 0 is still sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"liquidStolenFromDefender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int liquidStolenFromDefender {
      get { return _liquidStolenFromDefender; }
      set { _liquidStolenFromDefender = value; }
    }
    [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"solidStolenFromDefender", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int solidStolenFromDefender {
      get { return _solidStolenFromDefender; }
      set { _solidStolenFromDefender = value; }
    }
    /// <summary>
    /// Each HeroDamageTO becomes its own tag-59 entry. An empty list leaves the tag off entirely.
    /// </summary>
    [global::ProtoBuf.ProtoMember(59, Name=@"defenderHeroDamage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<com.torvinex.panda.proto.HeroDamageTO> defenderHeroDamage {
      get { return _defenderHeroDamage; }
    }
      
    [global::ProtoBuf.ProtoMember(60, Name=@"attackerHeroDamage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<com.torvinex.panda.proto.HeroDamageTO> attackerHeroDamage {
      get { return _attackerHeroDamage; }
    }
      
    [global::ProtoBuf.ProtoMember(61, IsRequired = false, Name=@"defenderCastleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int defenderCastleLevel {
      get { return _defenderCastleLevel; }
      set { _defenderCastleLevel = value; }
    }
    [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name=@"territoryNodeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string territoryNodeId {
      get { return _territoryNodeId; }
      set { _territoryNodeId = value; }
    }
    /// <summary>
    /// The before and after skill values default to 0. A sender that leaves all four at 0 writes
    /// none of tags 63 to 66.
    /// </summary>
    [global::ProtoBuf.ProtoMember(63, IsRequired = false, Name=@"attackerSkillXpAfter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int attackerSkillXpAfter {
      get { return _attackerSkillXpAfter; }
      set { _attackerSkillXpAfter = value; }
    }
    [global::ProtoBuf.ProtoMember(64, IsRequired = false, Name=@"attackerSkillXpBefore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int attackerSkillXpBefore {
      get { return _attackerSkillXpBefore; }
      set { _attackerSkillXpBefore = value; }
    }
    [global::ProtoBuf.ProtoMember(65, IsRequired = false, Name=@"attackerSkillPointsBefore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int attackerSkillPointsBefore {
      get { return _attackerSkillPointsBefore; }
      set { _attackerSkillPointsBefore = value; }
    }
    [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name=@"attackerSkillPointsAfter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int attackerSkillPointsAfter {
      get { return _attackerSkillPointsAfter; }
      set { _attackerSkillPointsAfter = value; }
    }
    /// <summary>
    /// protobuf-net calls this to reach the unknown-field holder. The holder is created into the
    /// ref field only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
