/*
 * Sends one required name string as field 1 of a protobuf-net message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqSaveFullName")]
  public class ReqSaveFullName : global::ProtoBuf.IExtensible
  {
    public ReqSaveFullName() {}
    
    private string _name;
    /// <summary>
    /// Required, so the name is written on every pass, even when it is empty.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
