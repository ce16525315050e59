/*
 * Protobuf-net message with three optional members, buildingId, troopId and troopCount, as fields
 * 1 to 3. A member equal to its default (0, empty string, 0) is omitted, so an untouched instance
 * writes no bytes beyond any kept extension fields.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"SpentCampTO")]
  public class SpentCampTO : global::ProtoBuf.IExtensible
  {
    public SpentCampTO() {}
    
    /// <summary>
    /// These initializers must keep matching the DefaultValue attributes, since an omitted field is
    /// read back as whatever the initializer set.
    /// </summary>
    private int _buildingId = 0;
    private string _troopId = "";
    private int _troopCount = 0;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"buildingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int buildingId
    {
      get { return _buildingId; }
      set { _buildingId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"troopId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string troopId
    {
      get { return _troopId; }
      set { _troopId = value; }
    }
    /// <summary>
    /// TwosComplement varint: a negative count would take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"troopCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int troopCount
    {
      get { return _troopCount; }
      set { _troopCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
