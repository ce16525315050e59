/*
 * Defines protobuf-net contracts for a contest threshold reward, three admin adjustment notices
 * and the end of a personal tournament. AdminRespecNotificationTO declares no fields, so receiving
 * it is its whole content. Without extension data it serializes to zero bytes. The other classes
 * hold one to three numbered members each, with no behaviour beyond storing them.
 */
namespace com.torvinex.panda.proto {
  
  [global::ProtoBuf.ProtoContract(Name=@"ContestThresholdRewardTO")]
  public class ContestThresholdRewardTO : global::ProtoBuf.IExtensible {
    private string _rewardRefId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"rewardRefId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardRefId {
      get { return _rewardRefId; }
      set { _rewardRefId = value; }
    }
    private bool _claimed = default(bool);
    /// <summary>
    /// Tag 20, optional and false by default. An unclaimed reward writes no field 20, while a
    /// claimed one writes it with the value 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"claimed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool claimed {
      get { return _claimed; }
      set { _claimed = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"AdminTrophyAdjustNotificationTO")]
  public class AdminTrophyAdjustNotificationTO : global::ProtoBuf.IExtensible {
    private int _trophies;
    /// <summary>
    /// A signed TwosComplement varint: an adjustment of 5 takes one byte, while -5 takes ten, since
    /// negative values are sign-extended to 64 bits.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"trophies", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int trophies {
      get { return _trophies; }
      set { _trophies = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"AdminSkillPointsAdjustNotificationTO")]
  public class AdminSkillPointsAdjustNotificationTO : global::ProtoBuf.IExtensible {
    private int _amount;
    /// <summary>
    /// Required, so an amount of 0 is still written as field 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int amount {
      get { return _amount; }
      set { _amount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"AdminRespecNotificationTO")]
  public class AdminRespecNotificationTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The only member is the extension holder. Any fields sent under this message name are kept
    /// there and written back unchanged.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"PersonalTournamentEndNotificationTO")]
  public class PersonalTournamentEndNotificationTO : global::ProtoBuf.IExtensible {
    private string _contestId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"contestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string contestId {
      get { return _contestId; }
      set { _contestId = value; }
    }
    private string _tournamentRoomId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"tournamentRoomId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string tournamentRoomId {
      get { return _tournamentRoomId; }
      set { _tournamentRoomId = value; }
    }
    /// <summary>
    /// Repeated strings, each a separate field-3 entry. Order and duplicates are kept, and an empty
    /// list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _rewardIds = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(3, Name=@"rewardIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> rewardIds {
      get { return _rewardIds; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  
}
