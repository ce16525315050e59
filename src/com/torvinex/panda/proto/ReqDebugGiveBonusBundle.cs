/*
 * Sends one required bonusBundleId string as field 1 of a protobuf-net message; any field the
 * reader does not know is held in extensionObject.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqDebugGiveBonusBundle")]
  public class ReqDebugGiveBonusBundle : global::ProtoBuf.IExtensible
  {
    public ReqDebugGiveBonusBundle() {}
    
    private string _bonusBundleId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"bonusBundleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string bonusBundleId
    {
      get { return _bonusBundleId; }
      set { _bonusBundleId = value; }
    }
    /// <summary>
    /// Extensible.GetExtensionObject creates this lazily when createIfMissing is true and leaves it
    /// null otherwise.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
