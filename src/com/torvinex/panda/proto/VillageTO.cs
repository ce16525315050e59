/*
 * Protobuf-net message holding a required name (field 1) and a repeated list of PlacedEntityTO
 * entries (field 2).
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"VillageTO")]
  public class VillageTO : global::ProtoBuf.IExtensible
  {
    public VillageTO() {}
    
    private string _name;
    /// <summary>
    /// Readonly with only a getter: callers add to it in place, protobuf-net appends each read
    /// entry to it, and an empty list writes nothing, so a village with no entities is just its
    /// name.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlacedEntityTO> _entities = new global::System.Collections.Generic.List<PlacedEntityTO>();
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"entities", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlacedEntityTO> entities
    {
      get { return _entities; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
