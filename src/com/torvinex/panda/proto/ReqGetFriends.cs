/*
 * Request message with the same layout as ReqGetFriendClans: a single repeated string field 1
 * named clides.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqGetFriends")]
  public class ReqGetFriends : global::ProtoBuf.IExtensible
  {
    public ReqGetFriends() {}
    
    /// <summary>
    /// Add entries to this list; it cannot be swapped out. Entries are written in the order they
    /// were added.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _clides = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"clides", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> clides
    {
      get { return _clides; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
