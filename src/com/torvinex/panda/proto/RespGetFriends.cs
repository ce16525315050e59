/*
 * Returns a repeated list of FriendProfileTO entries as field 1 of a protobuf-net message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespGetFriends")]
  public class RespGetFriends : global::ProtoBuf.IExtensible
  {
    public RespGetFriends() {}
    
    /// <summary>
    /// The list exists from construction and has no setter, so friends is never null; an empty list
    /// writes nothing, and each incoming entry is appended to this same list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FriendProfileTO> _friends = new global::System.Collections.Generic.List<FriendProfileTO>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"friends", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FriendProfileTO> friends
    {
      get { return _friends; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
