/*
 * Response message with two required fields: a long startTime and a nested NotificationsTO,
 * historicNotifications.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespGetNotifications")]
  public class RespGetNotifications : global::ProtoBuf.IExtensible
  {
    public RespGetNotifications() {}
    
    /// <summary>
    /// Required, so it is written even when 0, using plain varint encoding. ReqGetNotifications
    /// sends endTime as optional field 2, while this value is field 1.
    /// </summary>
    private long _startTime;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long startTime
    {
      get { return _startTime; }
      set { _startTime = value; }
    }
    /// <summary>
    /// Null on a new instance until set.
    /// </summary>
    private global::com.torvinex.panda.proto.NotificationsTO _historicNotifications;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"historicNotifications", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::com.torvinex.panda.proto.NotificationsTO historicNotifications
    {
      get { return _historicNotifications; }
      set { _historicNotifications = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
