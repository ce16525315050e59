/*
 * Request message holding only a list of clide strings as repeated field 1.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqGetFriendClans")]
  public class ReqGetFriendClans : global::ProtoBuf.IExtensible
  {
    public ReqGetFriendClans() {}
    
    /// <summary>
    /// Created once per message and never replaced. Entries, duplicates included, are sent exactly
    /// as added, since nothing here filters them.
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
