/*
 * Protobuf-net message bundling an optional PlayerStateTO with two repeated lists, battles of
 * BattleReplayTO and queuedNotifications of QueuedNotificationTO, as fields 1 to 3.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"SnapshotTO")]
  public class SnapshotTO : global::ProtoBuf.IExtensible
  {
    public SnapshotTO() {}
    
    /// <summary>
    /// Null is the declared default, so when no player is set field 1 is not written, and a message
    /// without it reads back with player still null.
    /// </summary>
    private PlayerStateTO _player = null;
    /// <summary>
    /// The lists are readonly and have no setter: callers fill them in place, and deserialization
    /// appends each repeated entry to them in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BattleReplayTO> _battles = new global::System.Collections.Generic.List<BattleReplayTO>();
    private readonly global::System.Collections.Generic.List<QueuedNotificationTO> _queuedNotifications = new global::System.Collections.Generic.List<QueuedNotificationTO>();
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlayerStateTO player
    {
      get { return _player; }
      set { _player = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"battles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleReplayTO> battles
    {
      get { return _battles; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"queuedNotifications", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<QueuedNotificationTO> queuedNotifications
    {
      get { return _queuedNotifications; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
