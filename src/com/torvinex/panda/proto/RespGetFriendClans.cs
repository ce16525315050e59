/*
 * Response message holding a list of FriendClanTO entries as repeated field 1.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespGetFriendClans")]
  public class RespGetFriendClans : global::ProtoBuf.IExtensible
  {
    public RespGetFriendClans() {}
    
    /// <summary>
    /// Starts empty and is never null, so callers can iterate it without a check. An empty list
    /// means no field 1 was read.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::com.torvinex.panda.proto.FriendClanTO> _clans = new global::System.Collections.Generic.List<global::com.torvinex.panda.proto.FriendClanTO>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"clans", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::com.torvinex.panda.proto.FriendClanTO> clans
    {
      get { return _clans; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
