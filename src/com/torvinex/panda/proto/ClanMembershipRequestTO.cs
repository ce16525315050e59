/*
 * Describes a pending clan membership request: a required id, then an optional sender clide,
 * sender name, timestamp and status. Optional fields equal to their defaults are not written, and
 * reading fills them back from the initializers.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ClanMembershipRequestTO")]
  public class ClanMembershipRequestTO : global::ProtoBuf.IExtensible
  {
    public ClanMembershipRequestTO() {}
    
    /// <summary>
    /// The id is the only required field and starts null; the optional strings start empty instead.
    /// </summary>
    private string _membershipID;
    private string _senderClide = "";
    private string _senderName = "";
    private long _timestamp = 0L;
    /// <summary>
    /// Uses the same MembershipStatus default as ClanMembershipRequestResultTO, so a Requested
    /// value is left out here too.
    /// </summary>
    private MembershipStatus _status = MembershipStatus.Requested;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"membershipID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string membershipID
    {
      get { return _membershipID; }
      set { _membershipID = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"senderClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string senderClide
    {
      get { return _senderClide; }
      set { _senderClide = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"senderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string senderName
    {
      get { return _senderName; }
      set { _senderName = value; }
    }
    /// <summary>
    /// A timestamp of 0L is skipped; any other value is written as a varint under tag 4.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MembershipStatus.Requested)]
    public MembershipStatus status
    {
      get { return _status; }
      set { _status = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
