/*
 * Pairs a required ResourceTypeTO enum with an optional 32-bit amount as a protobuf-net message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ResourceTO")]
  public class ResourceTO : global::ProtoBuf.IExtensible
  {
    public ResourceTO() {}
    
    private ResourceTypeTO _resourceType;
    /// <summary>
    /// Starts at 0 to match DefaultValue(0), so a zero amount is skipped on write and a missing
    /// field 2 reads back as 0; as an int it tops out at 2,147,483,647, and a negative amount costs
    /// ten bytes as a TwosComplement varint.
    /// </summary>
    private int _amount = 0;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"resourceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResourceTypeTO resourceType
    {
      get { return _resourceType; }
      set { _resourceType = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int amount
    {
      get { return _amount; }
      set { _amount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
