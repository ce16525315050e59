/*
 * Carries one resource entry for a building: an optional nested ResourceTO plus two optional
 * numbers, each left out of the encoded bytes while it equals its declared default. BuildingTO
 * holds these entries in its repeated resources field.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"BuildingResourceTO")]
  public class BuildingResourceTO : global::ProtoBuf.IExtensible
  {
    public BuildingResourceTO() {}
    
    /// <summary>
    /// Field numbers here start at 4, so any data tagged 1 to 3 is not mapped to a property and is
    /// kept in extensionObject instead.
    /// </summary>
    private ResourceTO _resource = null;
    private long _gatherTime = 0L;
    private int _snapshotAmount = 0;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"resource", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ResourceTO resource
    {
      get { return _resource; }
      set { _resource = value; }
    }
    /// <summary>
    /// TwosComplement writes a plain varint: small positive values take a byte or two, but any
    /// negative value costs 10 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"gatherTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long gatherTime
    {
      get { return _gatherTime; }
      set { _gatherTime = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"snapshotAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int snapshotAmount
    {
      get { return _snapshotAmount; }
      set { _snapshotAmount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
