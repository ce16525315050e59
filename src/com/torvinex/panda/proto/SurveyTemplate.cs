/*
 * Protobuf-net message for a survey definition: a required string id as field 1 and ten optional
 * members, fields 2 to 11. The optional members are strings that default to empty and ints that
 * default to 0. Any optional member that still holds its default is skipped when written, and a
 * read that lacks a field leaves the initializer in place, so initializers and DefaultValue
 * attributes must agree field by field. Unknown fields are kept in extensionObject for round
 * trips.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"SurveyTemplate")]
  public class SurveyTemplate : global::ProtoBuf.IExtensible
  {
    public SurveyTemplate() {}
    
    /// <summary>
    /// No initializer: id stays null until set or read, unlike every other string member here,
    /// which starts as the empty string.
    /// </summary>
    private string _id;
    private string _triggerEvent = "";
    private int _parameter = 0;
    private string _textKey = "";
    private string _descTextKey = "";
    private string _nowButtonKey = "";
    private string _laterButtonKey = "";
    private string _neverButtonKey = "";
    private string _link = "";
    private int _minLevel = 0;
    private string _platforms = "";
    /// <summary>
    /// Required, so protobuf-net writes field 1 on every serialization regardless of its value.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"triggerEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string triggerEvent
    {
      get { return _triggerEvent; }
      set { _triggerEvent = value; }
    }
    /// <summary>
    /// Encoded as a TwosComplement varint: 0 is omitted as the default, small positive values take
    /// one byte, and any negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"parameter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int parameter
    {
      get { return _parameter; }
      set { _parameter = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"textKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string textKey
    {
      get { return _textKey; }
      set { _textKey = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"descTextKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string descTextKey
    {
      get { return _descTextKey; }
      set { _descTextKey = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"nowButtonKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string nowButtonKey
    {
      get { return _nowButtonKey; }
      set { _nowButtonKey = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"laterButtonKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string laterButtonKey
    {
      get { return _laterButtonKey; }
      set { _laterButtonKey = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"neverButtonKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string neverButtonKey
    {
      get { return _neverButtonKey; }
      set { _neverButtonKey = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"link", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string link
    {
      get { return _link; }
      set { _link = value; }
    }
    /// <summary>
    /// Same encoding as parameter; a minLevel of 0 is never written, so a reader cannot tell an
    /// explicit 0 from an absent field.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"minLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int minLevel
    {
      get { return _minLevel; }
      set { _minLevel = value; }
    }
    /// <summary>
    /// A single string, not a repeated field; this class treats it as one opaque value.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"platforms", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string platforms
    {
      get { return _platforms; }
      set { _platforms = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
