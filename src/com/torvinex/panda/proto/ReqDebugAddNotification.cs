/*
 * Wraps a single optional NotificationTO as field 1 of a protobuf-net message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqDebugAddNotification")]
  public class ReqDebugAddNotification : global::ProtoBuf.IExtensible
  {
    public ReqDebugAddNotification() {}
    
    /// <summary>
    /// Starts as null, and the DefaultValue is also null, so a null notification is left off the
    /// wire and a reader that gets no field 1 keeps null.
    /// </summary>
    private NotificationTO _notification = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"notification", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public NotificationTO notification
    {
      get { return _notification; }
      set { _notification = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
