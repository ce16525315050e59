/*
 * Records progress on one node as a protobuf-net message: the node id and the completion flag are
 * required, and three counters follow under tags 10 to 12. No property uses tags 3 through 9, so
 * any such fields on the wire land in the extension object instead of a property.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"NodeProgressTO")]
  public class NodeProgressTO : global::ProtoBuf.IExtensible
  {
    public NodeProgressTO() {}
    
    private string _nodeId;
    private bool _completed;
    /// <summary>
    /// Set to 0 to match DefaultValue(0): a zero count is left off the wire, and an absent tag
    /// reads back as 0.
    /// </summary>
    private int _stars = 0;
    private int _solidResourceStolen = 0;
    private int _liquidResourceStolen = 0;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"nodeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nodeId
    {
      get { return _nodeId; }
      set { _nodeId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"completed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool completed
    {
      get { return _completed; }
      set { _completed = value; }
    }
    /// <summary>
    /// TwosComplement is a plain varint, so 3 stars encode in one byte, while any negative value
    /// would take ten.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int stars
    {
      get { return _stars; }
      set { _stars = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"solidResourceStolen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int solidResourceStolen
    {
      get { return _solidResourceStolen; }
      set { _solidResourceStolen = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"liquidResourceStolen", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int liquidResourceStolen
    {
      get { return _liquidResourceStolen; }
      set { _liquidResourceStolen = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Keeps unknown fields, such as tags 3 to 9, so that re-serializing this object writes them
    /// back out.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
