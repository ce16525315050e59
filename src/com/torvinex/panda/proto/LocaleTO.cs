/*
 * Carries a full locale as a protobuf-net message: the same key and name tags as LocaleInfoTO,
 * plus a version string and the repeated LangText entries. The three strings are required and
 * always written. The list is written as one length-prefixed LangText message per element, all
 * under tag 4.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"LocaleTO")]
  public class LocaleTO : global::ProtoBuf.IExtensible
  {
    public LocaleTO() {}
    
    private string _localeKey;
    private string _name;
    private string _version;
    /// <summary>
    /// This field is readonly and never null. Because lang has no setter, deserialization adds each
    /// incoming tag-4 entry to this list through the getter.
    /// </summary>
    private readonly global::System.Collections.Generic.List<LangText> _lang = new global::System.Collections.Generic.List<LangText>();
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
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string version
    {
      get { return _version; }
      set { _version = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"lang", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LangText> lang
    {
      get { return _lang; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
