/*
 * Carries a type string paired with an available flag as a protobuf-net message. Both fields are
 * required, so the serializer writes them even when they hold default values, and unknown fields
 * read from the wire are kept in the extension object.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"HeroBattleAvailabilityTO")]
  public class HeroBattleAvailabilityTO : global::ProtoBuf.IExtensible
  {
    public HeroBattleAvailabilityTO() {}
    
    /// <summary>
    /// No initializer, so a new instance holds null here until it is assigned.
    /// </summary>
    private string _type;
    private bool _available;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string type
    {
      get { return _type; }
      set { _type = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"available", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool available
    {
      get { return _available; }
      set { _available = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
