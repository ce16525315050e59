/*
 * Response message listing FacebookClideTO entries as repeated field 1, the reply shape named for
 * ReqGetClidesByFacebook's list of ids.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespGetClidesByFacebook")]
  public class RespGetClidesByFacebook : global::ProtoBuf.IExtensible
  {
    public RespGetClidesByFacebook() {}
    
    /// <summary>
    /// Read-only, so entries are added to this list during reading. Nothing here ties an entry's
    /// position to the order of the requested ids.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::com.torvinex.panda.proto.FacebookClideTO> _clides = new global::System.Collections.Generic.List<global::com.torvinex.panda.proto.FacebookClideTO>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"clides", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::com.torvinex.panda.proto.FacebookClideTO> clides
    {
      get { return _clides; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
