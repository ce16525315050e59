/*
 * Returns a repeated list of TerritoryNodeTO entries as a protobuf-net message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespGetTerritoryWarNodes")]
  public class RespGetTerritoryWarNodes : global::ProtoBuf.IExtensible
  {
    public RespGetTerritoryWarNodes() {}
    
    /// <summary>
    /// The list is carried under field number 2 and no field 1 is declared, so a peer must send
    /// nodes under 2; data arriving under 1 matches no member and lands in extensionObject. The
    /// list is never null, and incoming nodes are appended to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TerritoryNodeTO> _nodes = new global::System.Collections.Generic.List<TerritoryNodeTO>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"nodes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TerritoryNodeTO> nodes
    {
      get { return _nodes; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
