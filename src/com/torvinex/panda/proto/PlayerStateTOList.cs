/*
 * Wraps a sequence of PlayerStateTO objects in one protobuf-net message, so several player states
 * can be sent or stored together under tag 1.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PlayerStateTOList")]
  public class PlayerStateTOList : global::ProtoBuf.IExtensible
  {
    public PlayerStateTOList() {}
    
    /// <summary>
    /// This list is readonly and never null. Each state is written as its own tag-1 entry and
    /// appended here on read, so an empty list produces no tag-1 data.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlayerStateTO> _playerStates = new global::System.Collections.Generic.List<PlayerStateTO>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"playerStates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerStateTO> playerStates
    {
      get { return _playerStates; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
