/*
 * Returns one required timestamp, held as a string, in field 1 of a protobuf-net message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespDebugAddNotification")]
  public class RespDebugAddNotification : global::ProtoBuf.IExtensible
  {
    public RespDebugAddNotification() {}
    
    /// <summary>
    /// The value stays as text and nothing here parses it, so its format is whatever the sender
    /// writes; because it is required, it is written even when empty.
    /// </summary>
    private string _timestamp;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
