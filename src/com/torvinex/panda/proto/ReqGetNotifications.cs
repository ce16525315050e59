/*
 * Request message for notifications with one optional long, endTime, as wire field 2.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqGetNotifications")]
  public class ReqGetNotifications : global::ProtoBuf.IExtensible
  {
    public ReqGetNotifications() {}
    
    /// <summary>
    /// Field 2 is the only number declared, so a field 1 in an incoming payload is kept in the
    /// extension object. Zero is the default and is not sent.
    /// </summary>
    private long _endTime = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long endTime
    {
      get { return _endTime; }
      set { _endTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
