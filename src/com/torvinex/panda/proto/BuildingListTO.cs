/*
 * Holds a list of BuildingTO messages as repeated protobuf field 1, so a whole set of buildings
 * travels as one protobuf-net message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"BuildingListTO")]
  public class BuildingListTO : global::ProtoBuf.IExtensible
  {
    public BuildingListTO() {}
    
    /// <summary>
    /// The list is created once and has no setter, so protobuf-net adds each decoded BuildingTO to
    /// this same instance; an empty list writes no bytes at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BuildingTO> _buildings = new global::System.Collections.Generic.List<BuildingTO>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"buildings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuildingTO> buildings
    {
      get { return _buildings; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
