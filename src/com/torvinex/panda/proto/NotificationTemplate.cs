/*
 * Describes one notification template as a protobuf-net message: a required id under tag 1,
 * optional string settings under tags 2 to 11, and one integer under tag 13. Every optional string
 * starts as "" and is declared with DefaultValue(""), so only non-empty settings reach the wire.
 * Schedule values such as the offset are carried as strings and are not parsed in this class.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"NotificationTemplate")]
  public class NotificationTemplate : global::ProtoBuf.IExtensible
  {
    public NotificationTemplate() {}
    
    /// <summary>
    /// Has no initializer, so id is null until it is assigned or read from tag 1.
    /// </summary>
    private string _id;
    /// <summary>
    /// Each optional string below starts as "" to agree with its DefaultValue attribute. If the two
    /// differed, a value equal to the attribute would be omitted when written and would come back
    /// as the initializer after a read.
    /// </summary>
    private string _scheduleEvent = "";
    private string _scheduleOffset = "";
    private string _scheduleOffsetRandomMax = "";
    private string _textId = "";
    private string _titleId = "";
    private string _subtitleId = "";
    private string _actionId = "";
    private string _splitTestId = "";
    private string _scheduleEventParam = "";
    private string _randomTextPrefixes = "";
    /// <summary>
    /// Uses tag 13 rather than 12. No property uses tag 12, so a field arriving with that tag is
    /// kept in the extension object.
    /// </summary>
    private int _multiPurchasePremiumCompensation = 0;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Not required: protobuf-net omits the field when it equals the DefaultValue, so an empty
    /// scheduleEvent costs no bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"scheduleEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string scheduleEvent
    {
      get { return _scheduleEvent; }
      set { _scheduleEvent = value; }
    }
    /// <summary>
    /// The offset is declared as a string, so a value like "3600" travels as four bytes of text,
    /// and this class does no numeric conversion.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"scheduleOffset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string scheduleOffset
    {
      get { return _scheduleOffset; }
      set { _scheduleOffset = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"scheduleOffsetRandomMax", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string scheduleOffsetRandomMax
    {
      get { return _scheduleOffsetRandomMax; }
      set { _scheduleOffsetRandomMax = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"textId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string textId
    {
      get { return _textId; }
      set { _textId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"titleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string titleId
    {
      get { return _titleId; }
      set { _titleId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"subtitleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string subtitleId
    {
      get { return _subtitleId; }
      set { _subtitleId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"actionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string actionId
    {
      get { return _actionId; }
      set { _actionId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"splitTestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string splitTestId
    {
      get { return _splitTestId; }
      set { _splitTestId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"scheduleEventParam", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string scheduleEventParam
    {
      get { return _scheduleEventParam; }
      set { _scheduleEventParam = value; }
    }
    /// <summary>
    /// Holds all prefixes as one string field rather than a repeated field, so it reads back as
    /// exactly the text that was written.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"randomTextPrefixes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string randomTextPrefixes
    {
      get { return _randomTextPrefixes; }
      set { _randomTextPrefixes = value; }
    }
    /// <summary>
    /// A TwosComplement varint with default 0: a compensation of 0 is not written, 50 takes one
    /// byte and 200 takes two.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"multiPurchasePremiumCompensation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int multiPurchasePremiumCompensation
    {
      get { return _multiPurchasePremiumCompensation; }
      set { _multiPurchasePremiumCompensation = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
