#pragma warning disable 1591
namespace com.torvinex.panda.proto {
  #region messages

  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ShareLastBattleAuditChange")]
  public class ShareLastBattleAuditChange : global::ProtoBuf.IExtensible {
    /// <summary>
    /// protobuf-net creates instances through this parameterless constructor and then fills fields.
    /// Field initializers still run first, so message starts as an empty string, and that is what a
    /// reader sees when tag 1 is absent from the bytes.
    /// </summary>
    public ShareLastBattleAuditChange() {}
    
    /// <summary>
    /// The initializer and the DefaultValue attribute must stay equal. protobuf-net does not write
    /// a value equal to DefaultValue, so the reader keeps whatever the initializer set. If the two
    /// differed, an empty message would be sent as nothing and read back as the initializer's
    /// value.
    /// </summary>
    private string _message = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    /// <summary>
    /// Holds any fields whose tag numbers this class does not declare.
    /// Extensible.GetExtensionObject creates it on first use when createIfMissing is true, and
    /// protobuf-net writes its contents back out, so a message from a sender with more fields keeps
    /// them on a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Implemented explicitly, so the extension accessor stays off the public surface of the
    /// message. The ref argument lets the helper store a newly created extension in this instance's
    /// own field.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"StartRecruitmentAuditChange")]
  public class StartRecruitmentAuditChange : global::ProtoBuf.IExtensible {
    public StartRecruitmentAuditChange() {}
    
    /// <summary>
    /// Unlike the optional message fields elsewhere in this file, _message has no initializer and
    /// stays null until it is set. IsRequired makes the serializer write a set value even when it
    /// is empty.
    /// </summary>
    private string _message;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    private int _minHonour;
    /// <summary>
    /// TwosComplement is the plain varint form. For example, 300 encodes as the two bytes AC 02,
    /// and a negative value sign-extends to ten bytes. Because the field is required, a zero is
    /// still written under tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"minHonour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int minHonour
    {
      get { return _minHonour; }
      set { _minHonour = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"SaveProgressAuditChange")]
  public class SaveProgressAuditChange : global::ProtoBuf.IExtensible {
    public SaveProgressAuditChange() {}
    
    /// <summary>
    /// Sent as a length-delimited sub-message under tag 1. The reference is null until a caller
    /// assigns a PlayerStateTO.
    /// </summary>
    private PlayerStateTO _playerState;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"playerState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PlayerStateTO playerState
    {
      get { return _playerState; }
      set { _playerState = value; }
    }
    /// <summary>
    /// Stored as a 64-bit varint. Nothing in this class sets or converts the value; its unit is
    /// whatever the code that fills it uses.
    /// </summary>
    private long _timestamp;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"SaveBattleAuditChange")]
  public class SaveBattleAuditChange : global::ProtoBuf.IExtensible {
    public SaveBattleAuditChange() {}
    
    /// <summary>
    /// The list is readonly and created inline, so battleEntities is never null and has no setter.
    /// protobuf-net reads by adding to this existing list, so merging into an instance that already
    /// holds entries appends to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EntityParamTO> _battleEntities = new global::System.Collections.Generic.List<EntityParamTO>();
    /// <summary>
    /// The attributes sit on auto-properties, so the backing fields are compiler-generated, unlike
    /// the explicit fields in the other classes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = "battleResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public BattleResultTO battleResult { get; set; }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name = "battleReplay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public BattleReplayTO battleReplay { get; set; }
    /// <summary>
    /// This field has no IsRequired, so it is optional. Each element is written as its own tag-4
    /// entry, and an empty list writes nothing. Tag 3 is not assigned in this class, and tags 1, 2
    /// and 4 must keep their numbers for existing readers.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"battleEntities", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EntityParamTO> battleEntities
    {
      get { return _battleEntities; }
    }

      private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"BuyBuildingAuditChange")]
  public class BuyBuildingAuditChange : global::ProtoBuf.IExtensible {
    public BuyBuildingAuditChange() {}
    
    /// <summary>
    /// Carries the whole building as a nested message. SellBuildingAuditChange, by contrast,
    /// identifies its building only by an int id.
    /// </summary>
    private BuildingTO _building;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"building", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public BuildingTO building
    {
      get { return _building; }
      set { _building = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"SellBuildingAuditChange")]
  public class SellBuildingAuditChange : global::ProtoBuf.IExtensible {
    public SellBuildingAuditChange() {}
    
    /// <summary>
    /// Identifies the building by number alone. No BuildingTO is included, so the receiver has to
    /// resolve the id against its own state.
    /// </summary>
    private int _buildingID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"buildingID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buildingID
    {
      get { return _buildingID; }
      set { _buildingID = value; }
    }
    /// <summary>
    /// Required nested ResourceTO, written as a length-delimited sub-message under tag 2.
    /// </summary>
    private ResourceTO _resourceEarned;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"resourceEarned", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ResourceTO resourceEarned
    {
      get { return _resourceEarned; }
      set { _resourceEarned = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"DestroyBuildingAuditChange")]
  public class DestroyBuildingAuditChange : global::ProtoBuf.IExtensible {
    public DestroyBuildingAuditChange() {}
    
    /// <summary>
    /// The full BuildingTO snapshot is sent under tag 1 rather than an id, so the receiver gets
    /// every field the building had when it was removed.
    /// </summary>
    private BuildingTO _buildingToDestroy;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"buildingToDestroy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public BuildingTO buildingToDestroy
    {
      get { return _buildingToDestroy; }
      set { _buildingToDestroy = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"UpgradeBuildingAuditChange")]
  public class UpgradeBuildingAuditChange : global::ProtoBuf.IExtensible {
    public UpgradeBuildingAuditChange() {}
    
    /// <summary>
    /// Identifies the building by id, and the required targetRefId string names the target of the
    /// upgrade.
    /// </summary>
    private int _buildingId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"buildingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buildingId
    {
      get { return _buildingId; }
      set { _buildingId = value; }
    }
    private string _targetRefId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"targetRefId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string targetRefId
    {
      get { return _targetRefId; }
      set { _targetRefId = value; }
    }
    /// <summary>
    /// Required 64-bit varint, so a finishTime of zero is still written.
    /// </summary>
    private long _finishTime;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"finishTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long finishTime
    {
      get { return _finishTime; }
      set { _finishTime = value; }
    }
    /// <summary>
    /// Level is both the initializer and the DefaultValue. An upgrade of type Level is therefore
    /// not written under tag 5, and a reader that finds no tag 5 gets Level back. Only other
    /// UpgradeType values appear on the wire.
    /// </summary>
    private UpgradeType _upgradeType = UpgradeType.Level;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"upgradeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(UpgradeType.Level)]
    public UpgradeType upgradeType
    {
      get { return _upgradeType; }
      set { _upgradeType = value; }
    }
    /// <summary>
    /// Not a protobuf member: the serializer writes tags 1, 2, 3 and 5 only, so this stays local.
    /// </summary>
    public bool isNextLevel { get; set; }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"FinishUpgradeBuildingAuditChange")]
  public class FinishUpgradeBuildingAuditChange : global::ProtoBuf.IExtensible {
    public FinishUpgradeBuildingAuditChange() {}
    
    /// <summary>
    /// Two required BuildingTO snapshots, tag 1 before and tag 2 after, let the receiver compare
    /// the two states without needing the building's prior data.
    /// </summary>
    private BuildingTO _buildingBefore;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"buildingBefore", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public BuildingTO buildingBefore
    {
      get { return _buildingBefore; }
      set { _buildingBefore = value; }
    }
    private BuildingTO _buildingAfter;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"buildingAfter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public BuildingTO buildingAfter
    {
      get { return _buildingAfter; }
      set { _buildingAfter = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"SwitchBuildingVariantAuditChange")]
  public class SwitchBuildingVariantAuditChange : global::ProtoBuf.IExtensible {
    public SwitchBuildingVariantAuditChange() {}
    
    /// <summary>
    /// The building is referenced by id. The optional variantId, which starts as an empty string,
    /// is skipped on write when it is empty.
    /// </summary>
    private int _buildingId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"buildingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buildingId
    {
      get { return _buildingId; }
      set { _buildingId = value; }
    }
    private string _variantId = "";
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"variantId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string variantId
    {
      get { return _variantId; }
      set { _variantId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"SwitchTroopVariantAuditChange")]
  public class SwitchTroopVariantAuditChange : global::ProtoBuf.IExtensible {
    public SwitchTroopVariantAuditChange() {}
    
    /// <summary>
    /// Required troop type string under tag 1. The variant below follows the same empty-string
    /// default rule as SwitchBuildingVariantAuditChange.
    /// </summary>
    private string _troopType;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"troopType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string troopType
    {
      get { return _troopType; }
      set { _troopType = value; }
    }
    private string _variantId = "";
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"variantId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string variantId
    {
      get { return _variantId; }
      set { _variantId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PayToSkipProductionQueueAuditChange")]
  public class PayToSkipProductionQueueAuditChange : global::ProtoBuf.IExtensible {
    public PayToSkipProductionQueueAuditChange() {}
    
    /// <summary>
    /// All three ints are required varints, so zeros are written too. The message covers one
    /// production building. PayToSkipSharedProductionQueueAuditChange covers several.
    /// </summary>
    private int _productionBuildingId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"productionBuildingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int productionBuildingId
    {
      get { return _productionBuildingId; }
      set { _productionBuildingId = value; }
    }
    private int _timeToSkip;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"timeToSkip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int timeToSkip
    {
      get { return _timeToSkip; }
      set { _timeToSkip = value; }
    }
    /// <summary>
    /// Required premium amount under tag 3. Nothing here checks it against timeToSkip; the values
    /// are sent exactly as the caller set them.
    /// </summary>
    private int _premiumSpend;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"premiumSpend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int premiumSpend
    {
      get { return _premiumSpend; }
      set { _premiumSpend = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PayToSkipSharedProductionQueueAuditChange")]
  public class PayToSkipSharedProductionQueueAuditChange : global::ProtoBuf.IExtensible {
    public PayToSkipSharedProductionQueueAuditChange() {}

    /// <summary>
    /// Each element carries the same building id and timeToSkip pair that
    /// PayToSkipProductionQueueAuditChange holds inline, and one premiumSpend below covers the
    /// whole list. For example, entries for buildings 5 and 7 are written as two tag-1 sub-messages
    /// followed by one tag-2 varint. The list is readonly and never null, and reads append to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PayToSkipProduction> _productionBuildings = new global::System.Collections.Generic.List<PayToSkipProduction>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"productionBuildings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PayToSkipProduction> productionBuildings
    {
      get { return _productionBuildings; }
    }

    /// <summary>
    /// A single total for all entries in productionBuildings. It is required, so zero is written
    /// too.
    /// </summary>
    private int _premiumSpend;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"premiumSpend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int premiumSpend
    {
      get { return _premiumSpend; }
      set { _premiumSpend = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PayToSkipProduction")]
  public class PayToSkipProduction : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Used as the element type of PayToSkipSharedProductionQueueAuditChange.productionBuildings.
    /// Each element is written as a nested message with its own tags 1 and 2.
    /// </summary>
    public PayToSkipProduction() {}
    
    private int _productionBuildingId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"productionBuildingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int productionBuildingId
    {
      get { return _productionBuildingId; }
      set { _productionBuildingId = value; }
    }
    private int _timeToSkip;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"timeToSkip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int timeToSkip
    {
      get { return _timeToSkip; }
      set { _timeToSkip = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"StartTrainingTroopAuditChange")]
  public class StartTrainingTroopAuditChange : global::ProtoBuf.IExtensible {
    public StartTrainingTroopAuditChange() {}
    
    /// <summary>
    /// Building id and troop type are required. Here the building id is tag 1 and the troop type is
    /// tag 2.
    /// </summary>
    private int _productionBuildingId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"productionBuildingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int productionBuildingId
    {
      get { return _productionBuildingId; }
      set { _productionBuildingId = value; }
    }
    private string _troopType;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"troopType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string troopType
    {
      get { return _troopType; }
      set { _troopType = value; }
    }
    /// <summary>
    /// Zero is both the starting value and the DefaultValue, so a start time of 0 is left out on
    /// write and an absent tag 3 reads back as 0. A reader cannot tell a zero start time from one
    /// that was never set.
    /// </summary>
    private long _startTime = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long startTime
    {
      get { return _startTime; }
      set { _startTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RemoveItemFromProductionQueueAuditChange")]
  public class RemoveItemFromProductionQueueAuditChange : global::ProtoBuf.IExtensible {
    public RemoveItemFromProductionQueueAuditChange() {}
    
    /// <summary>
    /// Uses the same tag layout as StartTrainingTroopAuditChange's first two fields, so the two
    /// messages produce identical bytes for equal values.
    /// </summary>
    private int _productionBuildingId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"productionBuildingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int productionBuildingId
    {
      get { return _productionBuildingId; }
      set { _productionBuildingId = value; }
    }
    private string _troopType;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"troopType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string troopType
    {
      get { return _troopType; }
      set { _troopType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"FinishTrainingTroopAuditChange")]
  public class FinishTrainingTroopAuditChange : global::ProtoBuf.IExtensible {
    public FinishTrainingTroopAuditChange() {}
    
    /// <summary>
    /// The tags are swapped compared with the training start and removal messages: troopType is tag
    /// 1 and productionBuildingId is tag 2. Code copied between these classes must keep each
    /// class's own numbers.
    /// </summary>
    private string _troopType;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"troopType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string troopType
    {
      get { return _troopType; }
      set { _troopType = value; }
    }
    private int _productionBuildingId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"productionBuildingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int productionBuildingId
    {
      get { return _productionBuildingId; }
      set { _productionBuildingId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ResourceCollectAuditChange")]
  public class ResourceCollectAuditChange : global::ProtoBuf.IExtensible {
    public ResourceCollectAuditChange() {}
    
    /// <summary>
    /// Five required fields. There are two ResourceTO amounts, collected under tag 1 and
    /// distributed under tag 5, and two gather timestamps, under tags 3 and 4, that record the
    /// mine's state before and after.
    /// </summary>
    private ResourceTO _resourceCollected;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"resourceCollected", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ResourceTO resourceCollected
    {
      get { return _resourceCollected; }
      set { _resourceCollected = value; }
    }
    private int _mineBuildingId;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"mineBuildingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mineBuildingId
    {
      get { return _mineBuildingId; }
      set { _mineBuildingId = value; }
    }
    /// <summary>
    /// The before and after timestamps are independent longs. Nothing here enforces an order
    /// between them or any relation to the resource amounts.
    /// </summary>
    private long _lastGatherTimeBefore;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"lastGatherTimeBefore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long lastGatherTimeBefore
    {
      get { return _lastGatherTimeBefore; }
      set { _lastGatherTimeBefore = value; }
    }
    private long _lastGatherTimeAfter;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"lastGatherTimeAfter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long lastGatherTimeAfter
    {
      get { return _lastGatherTimeAfter; }
      set { _lastGatherTimeAfter = value; }
    }
    private ResourceTO _resourceDistributed;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"resourceDistributed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ResourceTO resourceDistributed
    {
      get { return _resourceDistributed; }
      set { _resourceDistributed = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"UpdateActiveTimeAuditChange")]
  public class UpdateActiveTimeAuditChange : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Declares no fields, so its own payload is empty unless the extension object holds unknown
    /// fields read from elsewhere. As a nested message, it is a zero-length entry.
    /// </summary>
    public UpdateActiveTimeAuditChange() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RequestTroopsAuditChange")]
  public class RequestTroopsAuditChange : global::ProtoBuf.IExtensible {
    public RequestTroopsAuditChange() {}
    
    /// <summary>
    /// Optional with an empty-string default, so a request with no text adds no bytes for tag 1.
    /// </summary>
    private string _message = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"DonateTroopAuditChange")]
  public class DonateTroopAuditChange : global::ProtoBuf.IExtensible {
    public DonateTroopAuditChange() {}
    
    /// <summary>
    /// requesterClide and troopRefID are required strings. variationRefId is optional and starts
    /// empty, so a donation with no variation leaves out tag 3.
    /// </summary>
    private string _requesterClide;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"requesterClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string requesterClide
    {
      get { return _requesterClide; }
      set { _requesterClide = value; }
    }
    private string _troopRefID;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"troopRefID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string troopRefID
    {
      get { return _troopRefID; }
      set { _troopRefID = value; }
    }
    private string _variationRefId = "";
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"variationRefId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string variationRefId
    {
      get { return _variationRefId; }
      set { _variationRefId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"MoveBuildingsAuditChange")]
  public class MoveBuildingsAuditChange : global::ProtoBuf.IExtensible {
    public MoveBuildingsAuditChange() {}
    
    /// <summary>
    /// Building id plus target grid coordinates, each a required varint. A negative targetX or
    /// targetY costs ten bytes on the wire.
    /// </summary>
    private int _buildingId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"buildingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buildingId
    {
      get { return _buildingId; }
      set { _buildingId = value; }
    }
    private int _targetX;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"targetX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int targetX
    {
      get { return _targetX; }
      set { _targetX = value; }
    }
    private int _targetY;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"targetY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int targetY
    {
      get { return _targetY; }
      set { _targetY = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PayToSkipBuildingUpgradeAuditChange")]
  public class PayToSkipBuildingUpgradeAuditChange : global::ProtoBuf.IExtensible {
    public PayToSkipBuildingUpgradeAuditChange() {}
    
    /// <summary>
    /// Holds the building snapshots before and after the payment plus the premium amount, all
    /// required. The payload is the same shape as FinishUpgradeBuildingAuditChange with an extra
    /// int under tag 3.
    /// </summary>
    private BuildingTO _buildingBeforePay;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"buildingBeforePay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public BuildingTO buildingBeforePay
    {
      get { return _buildingBeforePay; }
      set { _buildingBeforePay = value; }
    }
    private BuildingTO _buildingAfterPay;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"buildingAfterPay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public BuildingTO buildingAfterPay
    {
      get { return _buildingAfterPay; }
      set { _buildingAfterPay = value; }
    }
    private int _premiumSpend;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"premiumSpend", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int premiumSpend
    {
      get { return _premiumSpend; }
      set { _premiumSpend = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RequestJoinClan")]
  public class RequestJoinClan : global::ProtoBuf.IExtensible {
    public RequestJoinClan() {}
    
    /// <summary>
    /// Single required string under tag 1. It stays null until it is set.
    /// </summary>
    private string _clanId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clanId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clanId
    {
      get { return _clanId; }
      set { _clanId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ApproveJoinClan")]
  public class ApproveJoinClan : global::ProtoBuf.IExtensible {
    public ApproveJoinClan() {}
    
    /// <summary>
    /// The same single-field layout is used by DeclineJoinClan, KickFromClan and PromoteToElder.
    /// Contract names are not written to the wire, so equal targetClide values give identical
    /// bytes, and the receiver must know which type to read from context.
    /// </summary>
    private string _targetClide;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"targetClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string targetClide
    {
      get { return _targetClide; }
      set { _targetClide = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"DeclineJoinClan")]
  public class DeclineJoinClan : global::ProtoBuf.IExtensible {
    public DeclineJoinClan() {}
    
    /// <summary>
    /// Same shape as ApproveJoinClan: one required targetClide string under tag 1.
    /// </summary>
    private string _targetClide;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"targetClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string targetClide
    {
      get { return _targetClide; }
      set { _targetClide = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"KickFromClan")]
  public class KickFromClan : global::ProtoBuf.IExtensible {
    public KickFromClan() {}
    
    /// <summary>
    /// Same shape as ApproveJoinClan: one required targetClide string under tag 1.
    /// </summary>
    private string _targetClide;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"targetClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string targetClide
    {
      get { return _targetClide; }
      set { _targetClide = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  // message
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PromoteToElder")]
  public class PromoteToElder : global::ProtoBuf.IExtensible {
    public PromoteToElder() {}
    
    /// <summary>
    /// Same shape as ApproveJoinClan: one required targetClide string under tag 1. The type a
    /// receiver reads into decides what action the bytes stand for.
    /// </summary>
    private string _targetClide;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"targetClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string targetClide
    {
      get { return _targetClide; }
      set { _targetClide = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  #endregion
}

#pragma warning restore 1591
