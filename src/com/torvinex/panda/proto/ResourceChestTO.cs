/*
 * Pairs a required ResourceTypeTO enum with an optional 64-bit amount as a protobuf-net message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ResourceChestTO")]
  public class ResourceChestTO : global::ProtoBuf.IExtensible
  {
    public ResourceChestTO() {}
    
    private ResourceTypeTO _resourceType;
    /// <summary>
    /// Starts at 0 to match DefaultValue(0L), so an amount of 0 is not written and reads back as 0;
    /// unlike ResourceTO, the amount here is a long and holds totals past 2,147,483,647.
    /// </summary>
    private long _amount = 0L;
    /// <summary>
    /// The enum is written as its integer value in a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"resourceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ResourceTypeTO resourceType
    {
      get { return _resourceType; }
      set { _resourceType = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long amount
    {
      get { return _amount; }
      set { _amount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
