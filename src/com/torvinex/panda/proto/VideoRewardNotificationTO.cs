/*
 * Protobuf-net message carrying one required string, rewardId, as field 1; being required, it is
 * written on every serialization, and unknown fields read from the wire are kept in
 * extensionObject.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"VideoRewardNotificationTO")]
  public class VideoRewardNotificationTO : global::ProtoBuf.IExtensible
  {
    public VideoRewardNotificationTO() {}
    
    private string _rewardId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"rewardId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string rewardId
    {
      get { return _rewardId; }
      set { _rewardId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
