/*
 * Response message whose only content is a list of NodeProgressTO entries in repeated field 1; its
 * request, ReqGetNodeProgress, has no fields.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespGetNodeProgress")]
  public class RespGetNodeProgress : global::ProtoBuf.IExtensible
  {
    public RespGetNodeProgress() {}
    
    /// <summary>
    /// Never null. protobuf-net appends each incoming entry to this instance, so reading into an
    /// existing message adds to the entries already there.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::com.torvinex.panda.proto.NodeProgressTO> _nodeProgress = new global::System.Collections.Generic.List<global::com.torvinex.panda.proto.NodeProgressTO>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"nodeProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::com.torvinex.panda.proto.NodeProgressTO> nodeProgress
    {
      get { return _nodeProgress; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
