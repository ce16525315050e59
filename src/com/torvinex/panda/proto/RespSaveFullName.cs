/*
 * Returns one optional hasInappropriateName flag in field 1 of a protobuf-net message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespSaveFullName")]
  public class RespSaveFullName : global::ProtoBuf.IExtensible
  {
    public RespSaveFullName() {}
    
    /// <summary>
    /// Starts false to match DefaultValue(false), so false is never written and an absent field
    /// reads back as false; only true puts field 1 on the wire.
    /// </summary>
    private bool _hasInappropriateName = false;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"hasInappropriateName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool hasInappropriateName
    {
      get { return _hasInappropriateName; }
      set { _hasInappropriateName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
