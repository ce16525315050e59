/*
 * Protobuf-net message for a world: a repeated BuildingTO list as field 1, a required nextItemId
 * as field 3 and an optional nextBuildingServerID as field 50.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"WorldTO")]
  public class WorldTO : global::ProtoBuf.IExtensible
  {
    public WorldTO() {}
    
    private readonly global::System.Collections.Generic.List<BuildingTO> _buildings = new global::System.Collections.Generic.List<BuildingTO>();
    /// <summary>
    /// Required, so written even when 0.
    /// </summary>
    private int _nextItemId;
    /// <summary>
    /// Defaults to -1, so -1 is never written and a message without field 50 reads back as -1; any
    /// other value is written, and its tag takes two bytes because 50 is above 15.
    /// </summary>
    private int _nextBuildingServerID = -1;
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"buildings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuildingTO> buildings
    {
      get { return _buildings; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"nextItemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int nextItemId
    {
      get { return _nextItemId; }
      set { _nextItemId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(50, IsRequired = false, Name=@"nextBuildingServerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int nextBuildingServerID
    {
      get { return _nextBuildingServerID; }
      set { _nextBuildingServerID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
