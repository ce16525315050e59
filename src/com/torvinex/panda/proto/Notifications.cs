/*
 * Defines notification payloads as protobuf-net messages. Two wrappers each hold a repeated list,
 * one of troop donations and one of general notifications. The other classes each carry a single
 * reward, an admin-free count, or a perks version change. TroopDonationTO, NotificationTO and
 * ResourceTO are written through their own contracts as length-prefixed submessages. Each class
 * stands alone and keeps fields it does not declare in its extension object.
 */
namespace com.torvinex.panda.proto {
  
  [global::ProtoBuf.ProtoContract(Name=@"TroopDonationNotificationTO")]
  public class TroopDonationNotificationTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Read-only list filled in place when reading. With the list empty and no extension data, the
    /// whole message serializes to zero bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.torvinex.panda.proto.TroopDonationTO> _troopDonations = new global::System.Collections.Generic.List<com.torvinex.panda.proto.TroopDonationTO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"troopDonations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.torvinex.panda.proto.TroopDonationTO> troopDonations {
      get { return _troopDonations; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"NotificationsTO")]
  public class NotificationsTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Same pattern as the donation list: entries are appended on read and written one field-1
    /// entry each, in order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.torvinex.panda.proto.NotificationTO> _notifications = new global::System.Collections.Generic.List<com.torvinex.panda.proto.NotificationTO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"notifications", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.torvinex.panda.proto.NotificationTO> notifications {
      get { return _notifications; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"ResourceRewardNotificationTO")]
  public class ResourceRewardNotificationTO : global::ProtoBuf.IExtensible {
    private com.torvinex.panda.proto.ResourceTO _resource;
    /// <summary>
    /// Required nested message, written as a length-prefixed submessage under field 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resource", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public com.torvinex.panda.proto.ResourceTO resource {
      get { return _resource; }
      set { _resource = value; }
    }
    /// <summary>
    /// Defaults to true, not false. protobuf-net therefore omits the field only when it is true, so
    /// false is the value that gets written. A message without field 2 reads back as true.
    /// </summary>
    private bool _autoConsume = true;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"autoConsume", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(true)]
    public bool autoConsume {
      get { return _autoConsume; }
      set { _autoConsume = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"XpRewardNotificationTO")]
  public class XpRewardNotificationTO : global::ProtoBuf.IExtensible {
    private int _amount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int amount {
      get { return _amount; }
      set { _amount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"ForcedRespecDueToPerksVersionMismatchNotificationTO")]
  public class ForcedRespecDueToPerksVersionMismatchNotificationTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Both versions are required, so both are written even when they are equal or zero.
    /// </summary>
    private int _oldVersion;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"oldVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int oldVersion {
      get { return _oldVersion; }
      set { _oldVersion = value; }
    }
    private int _newVersion;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"newVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int newVersion {
      get { return _newVersion; }
      set { _newVersion = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"BuildingRewardNotificationTO")]
  public class BuildingRewardNotificationTO : global::ProtoBuf.IExtensible {
    private string _buildingRefId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"buildingRefId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string buildingRefId {
      get { return _buildingRefId; }
      set { _buildingRefId = value; }
    }
    /// <summary>
    /// Optional and 0 by default. An expiresDays of 0 is not written and reads back as 0, the same
    /// as when it is absent.
    /// </summary>
    private int _expiresDays = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"expiresDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int expiresDays {
      get { return _expiresDays; }
      set { _expiresDays = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
