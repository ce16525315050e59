/*
 * Describes a locale by key and name as a protobuf-net message, without the text entries that
 * LocaleTO adds. Both tags are marked required, so protobuf-net writes them even when a value
 * equals the type default.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"LocaleInfoTO")]
  public class LocaleInfoTO : global::ProtoBuf.IExtensible
  {
    public LocaleInfoTO() {}
    
    private string _localeKey;
    private string _name;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"localeKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string localeKey
    {
      get { return _localeKey; }
      set { _localeKey = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Returns the buffer for fields with unrecognized tags; the buffer is created on first
    /// request, and only when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
