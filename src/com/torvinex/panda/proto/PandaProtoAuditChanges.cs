/*
 * Declares protobuf-net message contracts, each a property bag for one game action or change: clan
 * roles and invites, level-ups, collection rewards, battle payment, troop upgrades and production,
 * node completion, trap refills, resource purchases, queued notifications, war declarations, chat,
 * push registration, onboarding flags, clan settings, obstacle removal and reports. The serializer
 * reads and writes each property by the tag number in its attribute, so property names and
 * declaration order do not affect the bytes. Every class implements IExtensible and keeps its own
 * private extension object, so fields with tags a class does not declare are kept rather than
 * dropped. The classes never call one another; they link only by holding other message types such
 * as ResourceTO or BuildingTO as nested fields. This directive turns off three warning numbers for
 * the file, and the matching restore after the namespace turns them back on.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace com.torvinex.panda.proto {
  /// <summary>
  /// Carries a member's clide and the role they move to. Both members are required, so the
  /// serializer writes them on every save, even when the role holds its zero value.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ChangeRoleAuditChange")]
  public class ChangeRoleAuditChange : pb::IExtensible {
    private string _targetClide;
    /// <summary>
    /// Enum field: the TwosComplement format on its property writes the enum's integer as a plain
    /// varint, so a negative enum value would take ten bytes on the wire.
    /// </summary>
    private ClanRoleTO _role;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"targetClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string targetClide {
      get { return _targetClide; }
      set { _targetClide = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ClanRoleTO role {
      get { return _role; }
      set { _role = value; }
    }
    /// <summary>
    /// Starts null, and Extensible.GetExtensionObject creates it only when createIfMissing is true.
    /// Once created, it holds fields with unknown tags, which the serializer writes back out on the
    /// next save.
    /// </summary>
    private pb::IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation keeps this member off the class's public surface, so it is
    /// reachable only through an IExtensible reference, which is how the serializer calls it.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds only the target's clide, under tag 1, with the same layout as the first member of
  /// ChangeRoleAuditChange. ProtoMemberAttribute here and ProtoMember above name the same
  /// attribute.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"DemoteFromElder")]
  public class DemoteFromElder : pb::IExtensible {
    private string _targetClide;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"targetClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string targetClide {
      get { return _targetClide; }
      set { _targetClide = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Same single-field shape as DemoteFromElder: a required clide under tag 1. Nothing on the wire
  /// tells the two apart, so the receiver must already know which type it is decoding.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"InviteToJoinClan")]
  public class InviteToJoinClan : pb::IExtensible {
    private string _targetClide;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"targetClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string targetClide {
      get { return _targetClide; }
      set { _targetClide = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// The single declared member uses tag 2 and tag 1 is never declared, so any tag-1 field that
  /// arrives is kept in the extension object instead of landing in a property.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"LevelUpAuditChange")]
  public class LevelUpAuditChange : pb::IExtensible {
    /// <summary>
    /// Required int32, written as a varint even when it is 0. For example, initialXP = 300 goes out
    /// as tag 2 followed by a two-byte varint.
    /// </summary>
    private int _initialXP;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"initialXP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int initialXP {
      get { return _initialXP; }
      set { _initialXP = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Pairs a collection id with the building the reward created. Both are required, and the
  /// building travels as a length-prefixed nested BuildingTO.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ClaimCollectionRewardAuditChange")]
  public class ClaimCollectionRewardAuditChange : pb::IExtensible {
    private string _collectionId;
    private BuildingTO _buildingAdded;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"collectionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string collectionId {
      get { return _collectionId; }
      set { _collectionId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"buildingAdded", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public BuildingTO buildingAdded {
      get { return _buildingAdded; }
      set { _buildingAdded = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Declares only tags 3 and 4, so incoming tags 1 and 2 end up in the extension object.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PayForBattleAuditChange")]
  public class PayForBattleAuditChange : pb::IExtensible {
    /// <summary>
    /// Starts as "" to match the DefaultValue("") below. An empty id is therefore skipped on write,
    /// and a reader that finds no tag 3 keeps "". If the initializer and the attribute ever differ,
    /// an omitted value would read back as something other than what was saved.
    /// </summary>
    private string _collectableId = "";
    /// <summary>
    /// Read-only and created up front, so the property never returns null. The serializer adds
    /// decoded items to this same list rather than replacing it.
    /// </summary>
    private readonly List<string> _defendersToRelease = new List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"collectableId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string collectableId {
      get { return _collectableId; }
      set { _collectableId = value; }
    }
    /// <summary>
    /// Repeated field: each string becomes its own tag-4 entry, in list order, and an empty list
    /// writes nothing at all.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"defendersToRelease", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<string> defendersToRelease {
      get { return _defendersToRelease; }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Records the state when a troop upgrade starts: the resources left afterwards, the building
  /// doing the upgrade, the target type, and optional upgrade kind and start time.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"StartUpgradingTroopAuditChange")]
  public class StartUpgradingTroopAuditChange : pb::IExtensible {
    /// <summary>
    /// Repeated nested messages under tag 1; each ResourceTO is written as its own length-prefixed
    /// entry, in list order.
    /// </summary>
    private readonly List<ResourceTO> _resourceAfterUpgrade = new List<ResourceTO>();
    private int _productionBuildingId;
    private string _targetRefType;
    /// <summary>
    /// Initialized to Level, matching the DefaultValue on upgradeType. A Level upgrade writes no
    /// tag 4, and the reader then keeps Level from this initializer, so the value survives the
    /// round trip.
    /// </summary>
    private UpgradeType _upgradeType = UpgradeType.Level;
    /// <summary>
    /// Starts at 0 to match DefaultValue(default(long)). A startTime of 0 is left out of the bytes
    /// and reads back as 0.
    /// </summary>
    private long _startTime = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"resourceAfterUpgrade", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ResourceTO> resourceAfterUpgrade {
      get { return _resourceAfterUpgrade; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"productionBuildingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int productionBuildingId {
      get { return _productionBuildingId; }
      set { _productionBuildingId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"targetRefType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string targetRefType {
      get { return _targetRefType; }
      set { _targetRefType = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"upgradeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(UpgradeType.Level)]
    public UpgradeType upgradeType {
      get { return _upgradeType; }
      set { _upgradeType = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long startTime {
      get { return _startTime; }
      set { _startTime = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// All three members are required, so the building id, troop type and end time are written on
  /// every save. endTime is a 64-bit varint, so values beyond the int range fit.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"UnqueueNextProductionItem")]
  public class UnqueueNextProductionItem : pb::IExtensible {
    private int _productionBuildingId;
    private string _troopType;
    private long _endTime;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"productionBuildingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int productionBuildingId {
      get { return _productionBuildingId; }
      set { _productionBuildingId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"troopType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string troopType {
      get { return _troopType; }
      set { _troopType = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long endTime {
      get { return _endTime; }
      set { _endTime = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Closes out an upgrade that StartUpgradingTroopAuditChange began, but the tag numbers differ:
  /// productionBuildingId is tag 3 here and tag 2 there, and targetRefType is tag 1 here and tag 3
  /// there.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"FinishUpgradingTroopAuditChange")]
  public class FinishUpgradingTroopAuditChange : pb::IExtensible {
    private string _targetRefType;
    private int _newLevel;
    private int _productionBuildingId;
    /// <summary>
    /// Same default-matching rule as in the start message: Level is skipped on write and restored
    /// on read from this initializer.
    /// </summary>
    private UpgradeType _upgradeType = UpgradeType.Level;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"targetRefType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string targetRefType {
      get { return _targetRefType; }
      set { _targetRefType = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"newLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int newLevel {
      get { return _newLevel; }
      set { _newLevel = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"productionBuildingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int productionBuildingId {
      get { return _productionBuildingId; }
      set { _productionBuildingId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"upgradeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(UpgradeType.Level)]
    public UpgradeType upgradeType {
      get { return _upgradeType; }
      set { _upgradeType = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// The largest message here: one required node-progress record, five repeated lists and one
  /// optional flag. Each list is written only when it has items.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"CompleteNodeAuditChange")]
  public class CompleteNodeAuditChange : pb::IExtensible {
    private NodeProgressTO _nodeProgress;
    /// <summary>
    /// resourceBefore and resourceAfter are separate repeated tags (2 and 3). They are not paired
    /// by index in this code, so the two lists may have different lengths.
    /// </summary>
    private readonly List<ResourceTO> _resourceBefore = new List<ResourceTO>();
    private readonly List<ResourceTO> _resourceAfter = new List<ResourceTO>();
    /// <summary>
    /// The spent-troop, hero-damage and spent-camp lists use tags 4, 6 and 7. Like the resource
    /// lists, they are read-only and never null, and the serializer fills them in place.
    /// </summary>
    private readonly List<SpentTroopTypeTO> _troopsSpent = new List<SpentTroopTypeTO>();
    /// <summary>
    /// TryParse on the literal "false" succeeds every time, so this starts as false, in step with
    /// DefaultValue(default(bool)). A false flag is not written, and it reads back as false when
    /// tag 5 is absent.
    /// </summary>
    private bool _attackDonatedTroopsUsed = (bool.TryParse("false", out bool defaultAttackDonatedTroopsUsed) ? defaultAttackDonatedTroopsUsed : default(bool));
    private readonly List<HeroDamageTO> _heroDamageTaken = new List<HeroDamageTO>();
    private readonly List<SpentCampTO> _spentCamps = new List<SpentCampTO>();
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nodeProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public NodeProgressTO nodeProgress {
      get { return _nodeProgress; }
      set { _nodeProgress = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"resourceBefore", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ResourceTO> resourceBefore {
      get { return _resourceBefore; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"resourceAfter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ResourceTO> resourceAfter {
      get { return _resourceAfter; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"troopsSpent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<SpentTroopTypeTO> troopsSpent {
      get { return _troopsSpent; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"attackDonatedTroopsUsed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool attackDonatedTroopsUsed {
      get { return _attackDonatedTroopsUsed; }
      set { _attackDonatedTroopsUsed = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"heroDamageTaken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<HeroDamageTO> heroDamageTaken {
      get { return _heroDamageTaken; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(7, Name=@"spentCamps", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<SpentCampTO> spentCamps {
      get { return _spentCamps; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Names one node by string id under required tag 1. No reward data is carried; the receiver
  /// works the refresh out from the id.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"RefreshNodeRewardAuditChange")]
  public class RefreshNodeRewardAuditChange : pb::IExtensible {
    private string _nodeId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nodeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nodeId {
      get { return _nodeId; }
      set { _nodeId = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Both the before and after charge counts are required, so a trap refilled from 0 to 3 writes
  /// both numbers, the 0 included.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"RefillTrapAuditChange")]
  public class RefillTrapAuditChange : pb::IExtensible {
    private int _trapId;
    private string _trapRefId;
    private int _trapChargesRemainingBefore;
    private int _trapChargesRemainingAfter;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"trapId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int trapId {
      get { return _trapId; }
      set { _trapId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"trapRefId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string trapRefId {
      get { return _trapRefId; }
      set { _trapRefId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"trapChargesRemainingBefore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int trapChargesRemainingBefore {
      get { return _trapChargesRemainingBefore; }
      set { _trapChargesRemainingBefore = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"trapChargesRemainingAfter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int trapChargesRemainingAfter {
      get { return _trapChargesRemainingAfter; }
      set { _trapChargesRemainingAfter = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Quantity and resource kind, both required. amountToBuy is a signed int32 varint, so nothing at
  /// the serialization level stops a negative amount.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"BuyResourceAuditChange")]
  public class BuyResourceAuditChange : pb::IExtensible {
    private int _amountToBuy;
    private ResourceTypeTO _resourceType;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"amountToBuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int amountToBuy {
      get { return _amountToBuy; }
      set { _amountToBuy = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"resourceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResourceTypeTO resourceType {
      get { return _resourceType; }
      set { _resourceType = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Keyed by a sequenced timestamp held as a string rather than a number. Either of the two
  /// optional building payloads may be present.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ProcessQueuedNotificationAuditChange")]
  public class ProcessQueuedNotificationAuditChange : pb::IExtensible {
    private string _sequencedTimestamp;
    /// <summary>
    /// Null by default, matching DefaultValue(null). A null nested message is skipped on write and
    /// stays null on read, so consumers must check which of buildingAdded and buildingUpgraded is
    /// set.
    /// </summary>
    private BuildingTO _buildingAdded = null;
    private BuildingUpgradedTO _buildingUpgraded = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"sequencedTimestamp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sequencedTimestamp {
      get { return _sequencedTimestamp; }
      set { _sequencedTimestamp = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"buildingAdded", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BuildingTO buildingAdded {
      get { return _buildingAdded; }
      set { _buildingAdded = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"buildingUpgraded", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BuildingUpgradedTO buildingUpgraded {
      get { return _buildingUpgraded; }
      set { _buildingUpgraded = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Its only member is optional with default UnknownDeclareType. A declaration of that type writes
  /// no field bytes of its own, and any extension data is still written.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"DeclareWar")]
  public class DeclareWar : pb::IExtensible {
    private DeclareTypeTO _declareType = DeclareTypeTO.UnknownDeclareType;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"declareType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(DeclareTypeTO.UnknownDeclareType)]
    public DeclareTypeTO declareType {
      get { return _declareType; }
      set { _declareType = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Required text plus a required channel enum. SendGlobalChat below has the same tag-1 message
  /// but no channel field.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"SendChat")]
  public class SendChat : pb::IExtensible {
    private string _message;
    private ChatChannelType _channelType;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string message {
      get { return _message; }
      set { _message = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"channelType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ChatChannelType channelType {
      get { return _channelType; }
      set { _channelType = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// A single required string under tag 1. It is byte-compatible with a SendChat whose tag 2 is
  /// missing.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"SendGlobalChat")]
  public class SendGlobalChat : pb::IExtensible {
    private string _message;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string message {
      get { return _message; }
      set { _message = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Device token string and device-type enum, both required, so a registration always carries both
  /// on the wire.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"RegisterForPush")]
  public class RegisterForPush : pb::IExtensible {
    private string _deviceToken;
    private DeviceType _deviceType;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"deviceToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string deviceToken {
      get { return _deviceToken; }
      set { _deviceToken = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"deviceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public DeviceType deviceType {
      get { return _deviceType; }
      set { _deviceType = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Holds a list of int flags with no other data. Each save sends the whole list that is set at
  /// that moment.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"SaveOnboardingFlagsAuditChange")]
  public class SaveOnboardingFlagsAuditChange : pb::IExtensible {
    private readonly List<int> _flags = new List<int>();
    /// <summary>
    /// IsPacked is not set, so each int goes out as a separate tag-1 varint. For example, flags [3,
    /// 7] write two tag-1 entries rather than one packed block.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"flags", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> flags {
      get { return _flags; }
    }

    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Wraps one required nested ClanSettingsTO; every setting lives in that nested message, not
  /// here.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"UpdateClanSettingsAuditChange")]
  public class UpdateClanSettingsAuditChange : pb::IExtensible {
    private ClanSettingsTO _clanSettings;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clanSettings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ClanSettingsTO clanSettings {
      get { return _clanSettings; }
      set { _clanSettings = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Only the id of the obstacle building, as a required int32 under tag 1.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"RemoveObstacleAuditChange")]
  public class RemoveObstacleAuditChange : pb::IExtensible {
    private int _buildingId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"buildingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buildingId {
      get { return _buildingId; }
      set { _buildingId = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// The building id plus a required 64-bit destroy time. Compare RemoveObstacleAuditChange, which
  /// uses the same tag 1 for its id but has no time.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"StartRemovingObstacleAuditChange")]
  public class StartRemovingObstacleAuditChange : pb::IExtensible {
    private int _buildingId;
    private long _buildingDestroyTime;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"buildingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buildingId {
      get { return _buildingId; }
      set { _buildingId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"buildingDestroyTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long buildingDestroyTime {
      get { return _buildingDestroyTime; }
      set { _buildingDestroyTime = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Every member is optional with an "empty" default, so only the values that are set are written.
  /// For example, a report giving only a reportType and a clan id writes tags 1 and 3, and leaves
  /// out the empty clide and the zero timestamp.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ReportToCSAgentAuditChange")]
  public class ReportToCSAgentAuditChange : pb::IExtensible {
    /// <summary>
    /// These initializers match each DefaultValue attribute exactly (UnknownReportType, "", "", 0);
    /// that match is what lets omitted fields read back unchanged.
    /// </summary>
    private ReportType _reportType = ReportType.UnknownReportType;
    private string _offensiveClide = "";
    private string _offensiveClanId = "";
    private long _offensiveClanChatMessageTimestamp = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"reportType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ReportType.UnknownReportType)]
    public ReportType reportType {
      get { return _reportType; }
      set { _reportType = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"offensiveClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string offensiveClide {
      get { return _offensiveClide; }
      set { _offensiveClide = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"offensiveClanId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string offensiveClanId {
      get { return _offensiveClanId; }
      set { _offensiveClanId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"offensiveClanChatMessageTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long offensiveClanChatMessageTimestamp {
      get { return _offensiveClanChatMessageTimestamp; }
      set { _offensiveClanChatMessageTimestamp = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

  /// <summary>
  /// Embeds the whole reported GlobalChatTO as a required nested message, rather than pointing to
  /// it by id as ReportToCSAgentAuditChange does with its clide, clan id and timestamp.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ReportOffensiveGlobalChatAuditChange")]
  public class ReportOffensiveGlobalChatAuditChange : pb::IExtensible {
    private GlobalChatTO _offensiveChat;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"offensiveChat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GlobalChatTO offensiveChat {
      get { return _offensiveChat; }
      set { _offensiveChat = value; }
    }
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      => pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}

#endregion
#pragma warning restore 1591, 0612, 3021
