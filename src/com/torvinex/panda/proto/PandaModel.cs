#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::ProtoBuf;
using scg = global::System.Collections.Generic;
namespace com.torvinex.panda.proto {
  
  /// <summary>
  /// Reports a finished clan war: a required clanwar, two optional single rewards and five repeated
  /// lists under tags 1 to 8. Renumbering any tag makes existing payloads decode into the wrong
  /// member, so new members need fresh numbers.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ClanWarFinishedTO")]
  public class ClanWarFinishedTO : pb::IExtensible {
    /// <summary>
    /// The null initializer matches DefaultValue(null) on the property, so a missing tag 1 reads
    /// back as null and a null reward writes nothing.
    /// </summary>
    private ResourceTO _resourceReward = null;
    /// <summary>
    /// Has no initializer, so clanwar stays null until it is set or read from tag 2.
    /// </summary>
    private ClanWarTO _clanwar;
    private ResourceTO _topPlayersResourceReward = null;
    /// <summary>
    /// Repeated members are readonly and created up front, so they are never null. protobuf-net
    /// adds decoded items to these existing lists rather than assigning new ones, and an empty list
    /// puts no bytes on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _topPlayerClides = new System.Collections.Generic.List<string>();
    private readonly global::System.Collections.Generic.List<ResourceTO> _rewards = new System.Collections.Generic.List<ResourceTO>();
    private readonly global::System.Collections.Generic.List<ResourceTO> _topPlayersResourceRewards = new System.Collections.Generic.List<ResourceTO>();
    private readonly global::System.Collections.Generic.List<BuildingRewardNotificationTO> _buildingRewards = new System.Collections.Generic.List<BuildingRewardNotificationTO>();
    private readonly global::System.Collections.Generic.List<BuildingRewardNotificationTO> _topPlayerBuildingRewards = new System.Collections.Generic.List<BuildingRewardNotificationTO>();
    /// <summary>
    /// With IsRequired false and a null default, this member is written only when a ResourceTO is
    /// present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"resourceReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ResourceTO resourceReward {
      get { return _resourceReward; }
      set { _resourceReward = value; }
    }
    
    /// <summary>
    /// IsRequired true makes protobuf-net write this member whenever it holds a value, without
    /// comparing it to a default first.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"clanwar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ClanWarTO clanwar {
      get { return _clanwar; }
      set { _clanwar = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"topPlayersResourceReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ResourceTO topPlayersResourceReward {
      get { return _topPlayersResourceReward; }
      set { _topPlayersResourceReward = value; }
    }
    
    /// <summary>
    /// Each string becomes its own tag-4 record, and list order is kept on the wire. Duplicates are
    /// allowed.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"topPlayerClides", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<string> topPlayerClides {
      get { return _topPlayerClides; }
    }
    
    /// <summary>
    /// The single resourceReward at tag 1 and this list at tag 5 are separate members. Filling one
    /// does not fill the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<ResourceTO> rewards {
      get { return _rewards; }
    }
    
    [global::ProtoBuf.ProtoMember(6, Name=@"topPlayersResourceRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<ResourceTO> topPlayersResourceRewards {
      get { return _topPlayersResourceRewards; }
    }
    
    [global::ProtoBuf.ProtoMember(7, Name=@"buildingRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<BuildingRewardNotificationTO> buildingRewards {
      get { return _buildingRewards; }
    }
    
    [global::ProtoBuf.ProtoMember(8, Name=@"topPlayerBuildingRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<BuildingRewardNotificationTO> topPlayerBuildingRewards {
      get { return _topPlayerBuildingRewards; }
    }
    
    /// <summary>
    /// Holds tags this contract does not declare. protobuf-net fills it while reading, so writing
    /// the object again re-emits them. It stays null until the serializer asks with createIfMissing
    /// true.
    /// </summary>
    private pb::IExtension extensionObject;
    /// <summary>
    /// An explicit interface member, so it is reachable only through an IExtensible reference. The
    /// field is passed by ref so the helper can create and store the extension lazily.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { 
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries one required xp value under tag 1. For example, xp = 300 encodes as key byte 0x08
  /// followed by varint bytes 0xAC 0x02, three bytes in all.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ClanXpChangeTO")]
  public class ClanXpChangeTO : pb::IExtensible {
    private int _xp;
    /// <summary>
    /// TwosComplement is a plain varint with no zigzag step. A negative xp such as -5 is
    /// sign-extended to 64 bits and costs ten bytes, while small positive values cost one or two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"xp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int xp {
      get { return _xp; }
      set { _xp = value; }
    }
    
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { 
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Names one member by the required clide and username, plus an optional ResourceTO reward under
  /// tag 3.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ClanLevelUpRewardTO")]
  public class ClanLevelUpRewardTO : pb::IExtensible {
    private string _clide;
    private string _username;
    private ResourceTO _resourceReward = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clide {
      get { return _clide; }
      set { _clide = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string username {
      get { return _username; }
      set { _username = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"resourceReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ResourceTO resourceReward {
      get { return _resourceReward; }
      set { _resourceReward = value; }
    }
    
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { 
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Wraps repeated MessageParamTO entries so a set of name/value pairs travels as one message.
  /// Entries keep their order, and nothing here rejects duplicate names.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"MessageParamTOList")]
  public class MessageParamTOList : pb::IExtensible {
    private readonly global::System.Collections.Generic.List<MessageParamTO> _messageParams = new System.Collections.Generic.List<MessageParamTO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"messageParams", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<MessageParamTO> messageParams {
      get { return _messageParams; }
    }
    
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { 
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Two required strings. An empty string is still written, because required members skip the
  /// default comparison.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"MessageParamTO")]
  public class MessageParamTO : pb::IExtensible {
    private string _name;
    private string _value;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string value {
      get { return _value; }
      // Inside this setter, the identifier value is the implicit setter parameter, not the
      // property of the same name, so the assignment stores the incoming string.
      set { _value = value; }
    }
    
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { 
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Describes one troop request: requester name and clide, a timestamp, a cap, an optional
  /// message, and the donations made against it under tag 6.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"TroopRequestTO")]
  public class TroopRequestTO : pb::IExtensible {
    private long _timestamp;
    private readonly global::System.Collections.Generic.List<TroopDonationTO> _donations = new System.Collections.Generic.List<TroopDonationTO>();
    private string _requesterName;
    private string _requesterClide;
    private int _cap;
    /// <summary>
    /// The empty-string initializer pairs with DefaultValue(""), so an empty message is left off
    /// the wire and a missing tag 7 reads back as empty rather than null.
    /// </summary>
    private string _message = "";
    /// <summary>
    /// Sent as a varint of the full 64-bit value. This class fixes no unit or epoch.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long timestamp {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"requesterName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string requesterName {
      get { return _requesterName; }
      set { _requesterName = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"requesterClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string requesterClide {
      get { return _requesterClide; }
      set { _requesterClide = value; }
    }
    /// <summary>
    /// No range check here: any int, including zero or a negative value, is accepted and sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"cap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int cap {
      get { return _cap; }
      set { _cap = value; }
    }
    
    [global::ProtoBuf.ProtoMember(6, Name=@"donations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<TroopDonationTO> donations {
      get { return _donations; }
    }
    
    /// <summary>
    /// Setting the message to null rather than empty would make it differ from the declared
    /// default. Keep empty as the "no message" value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string message {
      get { return _message; }
      set { _message = value; }
    }
    
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { 
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Records one donation: the requester's clide, a timestamp, the donator's name and clide, and a
  /// troop ref, all required, plus two optional fields.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"TroopDonationTO")]
  public class TroopDonationTO : pb::IExtensible {
    private string _requesterClide;
    private long _timestamp;
    private string _donatorName;
    private string _donatorClide;
    private string _troopRefID;
    /// <summary>
    /// The false default pairs with DefaultValue(false), so only used = true is written, as tag 6
    /// with varint 1. A missing tag reads back as false.
    /// </summary>
    private bool _used = false;
    /// <summary>
    /// Empty means no variation. An empty value is not written, so the reader sees the same empty
    /// default.
    /// </summary>
    private string _variationRefId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"requesterClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string requesterClide {
      get { return _requesterClide; }
      set { _requesterClide = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long timestamp {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"donatorName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string donatorName {
      get { return _donatorName; }
      set { _donatorName = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"donatorClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string donatorClide {
      get { return _donatorClide; }
      set { _donatorClide = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"troopRefID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string troopRefID {
      get { return _troopRefID; }
      set { _troopRefID = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"used", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool used {
      get { return _used; }
      set { _used = value; }
    }
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"variationRefId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string variationRefId {
      get { return _variationRefId; }
      set { _variationRefId = value; }
    }
    
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { 
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Tag numbers here do not follow declaration order. protobuf-net writes in tag order, so the
  /// wire sequence is membershipID, timestamp, clanId, clide, status, clanName.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"MembershipTO")]
  public class MembershipTO : pb::IExtensible {
    private string _membershipID;
    private long _timestamp;
    private string _clanId;
    private string _clanName;
    private string _clide;
    /// <summary>
    /// The enum is sent as its underlying integer. Renumbering MembershipStatus members changes
    /// what peers read for existing payloads.
    /// </summary>
    private MembershipStatus _status;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"membershipID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string membershipID {
      get { return _membershipID; }
      set { _membershipID = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long timestamp {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"clanId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clanId {
      get { return _clanId; }
      set { _clanId = value; }
    }
    /// <summary>
    /// Tag 6 sits on the fourth-declared property. Keep this number when moving the property,
    /// because the tag, not the position, identifies it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"clanName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clanName {
      get { return _clanName; }
      set { _clanName = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clide {
      get { return _clide; }
      set { _clide = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MembershipStatus status {
      get { return _status; }
      set { _status = value; }
    }
    
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { 
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A membership request carrying the member's clide, name and trophy count with id, timestamp and
  /// status, all six required.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"InboxMembershipRequestTO")]
  public class InboxMembershipRequestTO : pb::IExtensible {
    private string _membershipID;
    private long _timestamp;
    private string _memberClide;
    private string _memberName;
    /// <summary>
    /// Sent as a TwosComplement varint. A trophy count of 0 is still written because the member is
    /// required.
    /// </summary>
    private int _trophies;
    private MembershipStatus _status;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"membershipID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string membershipID {
      get { return _membershipID; }
      set { _membershipID = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long timestamp {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"memberClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string memberClide {
      get { return _memberClide; }
      set { _memberClide = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"memberName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string memberName {
      get { return _memberName; }
      set { _memberName = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"trophies", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int trophies {
      get { return _trophies; }
      set { _trophies = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MembershipStatus status {
      get { return _status; }
      set { _status = value; }
    }
    
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { 
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Like MembershipTO, but with a lower-case clanid and no clide. Here status takes tag 4 and
  /// clanName tag 5, so status comes before clanName on the wire even though it is declared after
  /// it.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"InboxInviteRequestTO")]
  public class InboxInviteRequestTO : pb::IExtensible {
    private string _membershipID;
    private long _timestamp;
    private string _clanid;
    private string _clanName;
    private MembershipStatus _status;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"membershipID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string membershipID {
      get { return _membershipID; }
      set { _membershipID = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long timestamp {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"clanid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clanid {
      get { return _clanid; }
      set { _clanid = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"clanName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clanName {
      get { return _clanName; }
      set { _clanName = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public MembershipStatus status {
      get { return _status; }
      set { _status = value; }
    }
    
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { 
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pairs a troopType string with an int quantity. Nothing here merges entries, so a list may hold
  /// the same troopType twice.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"SpentTroopTypeTO")]
  public class SpentTroopTypeTO : pb::IExtensible {
    private string _troopType;
    private int _quantity;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"troopType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string troopType {
      get { return _troopType; }
      set { _troopType = value; }
    }
    /// <summary>
    /// Zero and negative quantities pass through unchecked. A negative quantity costs ten bytes as
    /// a TwosComplement varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int quantity {
      get { return _quantity; }
      set { _quantity = value; }
    }
    
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { 
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"SpentTroopListTO")]
  public class SpentTroopListTO : pb::IExtensible {
    /// <summary>
    /// Readonly and never null. Decoding adds each tag-1 record as a new SpentTroopTypeTO in wire
    /// order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SpentTroopTypeTO> _spentTroops = new System.Collections.Generic.List<SpentTroopTypeTO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"spentTroops", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public scg::List<SpentTroopTypeTO> spentTroops {
      get { return _spentTroops; }
    }
    
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { 
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Carries two text payloads, rawJSON and rawGameConfig, as optional strings with empty defaults.
  /// The class only stores them and does no parsing.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GameContentTO")]
  public class GameContentTO : pb::IExtensible {
    /// <summary>
    /// An empty string counts as the default and is not written, so an empty payload and no payload
    /// look the same to the reader.
    /// </summary>
    private string _rawJSON = "";
    private string _rawGameConfig = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rawJSON", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string rawJSON {
      get { return _rawJSON; }
      set { _rawJSON = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rawGameConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string rawGameConfig {
      get { return _rawGameConfig; }
      set { _rawGameConfig = value; }
    }
    
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { 
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pairs two optional strings under tags 1 and 2. Unlike IdentityTO, either may be absent, and
  /// then it reads back as empty rather than null.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"FacebookClideTO")]
  public class FacebookClideTO : pb::IExtensible {
    private string _facebookId = "";
    private string _clide = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"facebookId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string facebookId {
      get { return _facebookId; }
      set { _facebookId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clide {
      get { return _clide; }
      set { _clide = value; }
    }
    
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { 
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Wraps a single required clide under tag 1.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"IdentityTO")]
  public class IdentityTO : pb::IExtensible {
    private string _clide;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clide {
      get { return _clide; }
      set { _clide = value; }
    }
    
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { 
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Places an entity by id at integer coordinates x and y, with four optional strings that default
  /// to empty.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"PlacedEntityTO")]
  public class PlacedEntityTO : pb::IExtensible {
    private string _id;
    private string _trigger = "";
    private string _flag = "";
    private string _macros = "";
    /// <summary>
    /// Field declaration order plays no part in serialization; only the tags on the properties
    /// count. x and y carry tags 2 and 3 even though these fields are declared after the strings.
    /// </summary>
    private int _x;
    private int _y;
    private string _variationId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// x and y are TwosComplement varints, so negative coordinates are allowed but each costs ten
    /// bytes. For example, x = 12 is written as key 0x10 then value 0x0C, and y uses key 0x18.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int x {
      get { return _x; }
      set { _x = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int y {
      get { return _y; }
      set { _y = value; }
    }
    /// <summary>
    /// Optional strings here write nothing when empty. A populated trigger, flag or macros is sent
    /// as length-prefixed UTF-8 under its own tag.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"trigger", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string trigger {
      get { return _trigger; }
      set { _trigger = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"flag", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string flag {
      get { return _flag; }
      set { _flag = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"macros", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string macros {
      get { return _macros; }
      set { _macros = value; }
    }
    /// <summary>
    /// Tag 7 is the highest number in this contract. An added member needs a number no member here
    /// uses.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"variationId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string variationId {
      get { return _variationId; }
      set { _variationId = value; }
    }
    
    private pb::IExtension extensionObject;
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing) { 
      return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  
}

#endregion

#pragma warning restore 1591, 0612
