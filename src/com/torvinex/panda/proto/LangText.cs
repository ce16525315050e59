/*
 * Holds one key/text pair as a protobuf-net message, and LocaleTO carries a list of them. The key
 * under tag 1 is always written, while the text under tag 2 is left off the wire when it equals
 * its default.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"LangText")]
  public class LangText : global::ProtoBuf.IExtensible
  {
    public LangText() {}
    
    private string _key;
    /// <summary>
    /// Starts as "" to match DefaultValue(""), so a message without tag 2 reads back as an empty
    /// string, not null.
    /// </summary>
    private string _text = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string key
    {
      get { return _key; }
      set { _key = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string text
    {
      get { return _text; }
      set { _text = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
