/*
 * Sends one required clide string as field 1 of a protobuf-net message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqDebugTroopRequestOverride")]
  public class ReqDebugTroopRequestOverride : global::ProtoBuf.IExtensible
  {
    public ReqDebugTroopRequestOverride() {}
    
    private string _clide;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    /// <summary>
    /// Holds fields read from the wire that match no member here, so they are written back out
    /// unchanged when this object is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
