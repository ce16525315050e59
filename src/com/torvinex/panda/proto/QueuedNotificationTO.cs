/*
 * Carries one queued notification as a protobuf message with two string fields and an optional
 * long expiry.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"QueuedNotificationTO")]
  public class QueuedNotificationTO : global::ProtoBuf.IExtensible
  {
    public QueuedNotificationTO() {}
    
    /// <summary>
    /// timestamp and notification have no initializer, so a new instance holds null in both until
    /// they are set. IsRequired=true makes protobuf-net write them every time rather than omit
    /// default values. timestamp is text, unlike expiry, and nothing here converts between the two.
    /// </summary>
    private string _timestamp;
    private string _notification;
    /// <summary>
    /// expiry keeps the usual default rule: 0 is not written, and an absent field 4 reads back as
    /// 0. Field number 1 is not declared in this message.
    /// </summary>
    private long _expiry = 0L;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"notification", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string notification
    {
      get { return _notification; }
      set { _notification = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"expiry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long expiry
    {
      get { return _expiry; }
      set { _expiry = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
