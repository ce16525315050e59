/*
 * Protobuf-net message wrapping a repeated list of WorldTO under field 1.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"WorldTOList")]
  public class WorldTOList : global::ProtoBuf.IExtensible
  {
    public WorldTOList() {}
    
    /// <summary>
    /// Readonly and created with the object, so never null; each WorldTO read from the wire is
    /// appended, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<WorldTO> _worlds = new global::System.Collections.Generic.List<WorldTO>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"worlds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WorldTO> worlds
    {
      get { return _worlds; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
