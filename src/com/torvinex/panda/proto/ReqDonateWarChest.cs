/*
 * Wraps one optional ResourceTO as field 1 of a protobuf-net message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqDonateWarChest")]
  public class ReqDonateWarChest : global::ProtoBuf.IExtensible
  {
    public ReqDonateWarChest() {}
    
    /// <summary>
    /// A null value equals the DefaultValue and is skipped on write; when present, the ResourceTO
    /// is written as a length-delimited nested message.
    /// </summary>
    private ResourceTO _resourceToDonate = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"resourceToDonate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ResourceTO resourceToDonate
    {
      get { return _resourceToDonate; }
      set { _resourceToDonate = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
