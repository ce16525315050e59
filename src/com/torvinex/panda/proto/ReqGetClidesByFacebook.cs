/*
 * Request message carrying a list of Facebook ids. RespGetClidesByFacebook in this namespace holds
 * the matching list of FacebookClideTO entries.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqGetClidesByFacebook")]
  public class ReqGetClidesByFacebook : global::ProtoBuf.IExtensible
  {
    public ReqGetClidesByFacebook() {}
    
    /// <summary>
    /// Repeated string field 1 with no setter, so fill it with Add or AddRange. Each id is written
    /// as its own field entry, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _facebookIds = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"facebookIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> facebookIds
    {
      get { return _facebookIds; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
