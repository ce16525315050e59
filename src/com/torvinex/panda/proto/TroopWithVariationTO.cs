/*
 * Protobuf-net message naming a unit by a required unitId (field 1) with an optional variationId
 * (field 2).
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"TroopWithVariationTO")]
  public class TroopWithVariationTO : global::ProtoBuf.IExtensible
  {
    public TroopWithVariationTO() {}
    
    private string _unitId;
    /// <summary>
    /// An empty variationId is the default: it is not written, and a message without field 2 reads
    /// back as the empty string, so empty and absent cannot be told apart.
    /// </summary>
    private string _variationId = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"unitId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string unitId
    {
      get { return _unitId; }
      set { _unitId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"variationId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string variationId
    {
      get { return _variationId; }
      set { _variationId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
