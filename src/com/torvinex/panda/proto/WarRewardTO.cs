/*
 * Protobuf-net message with a required clide string as field 1 and four optional members: a
 * timeSequenceId string, a ResourceTO reward, a BuildingRewardNotificationTO building and a
 * claimExpiry long. The two nested messages default to null and are written only when set, so a
 * reader must expect either or both to be null.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"WarRewardTO")]
  public class WarRewardTO : global::ProtoBuf.IExtensible
  {
    public WarRewardTO() {}
    
    /// <summary>
    /// No initializer, so clide is null until set or read.
    /// </summary>
    private string _clide;
    private string _timeSequenceId = "";
    private ResourceTO _reward = null;
    private BuildingRewardNotificationTO _building = null;
    /// <summary>
    /// Defaults to 0, which is never written; as a TwosComplement varint a positive long takes one
    /// to nine bytes and a negative one ten.
    /// </summary>
    private long _claimExpiry = 0L;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"timeSequenceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string timeSequenceId
    {
      get { return _timeSequenceId; }
      set { _timeSequenceId = value; }
    }
    /// <summary>
    /// Nested message: written as a length-delimited field holding its own encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ResourceTO reward
    {
      get { return _reward; }
      set { _reward = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"building", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BuildingRewardNotificationTO building
    {
      get { return _building; }
      set { _building = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"claimExpiry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long claimExpiry
    {
      get { return _claimExpiry; }
      set { _claimExpiry = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
