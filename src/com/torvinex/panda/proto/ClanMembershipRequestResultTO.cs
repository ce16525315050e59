/*
 * Reports the result of a clan membership request: a required id and approved flag, followed by an
 * optional timestamp, status and two strings. The optional fields are left out while they equal
 * their defaults, and reading restores those defaults from the field initializers.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ClanMembershipRequestResultTO")]
  public class ClanMembershipRequestResultTO : global::ProtoBuf.IExtensible
  {
    public ClanMembershipRequestResultTO() {}
    
    private string _membershipID;
    /// <summary>
    /// Has no initializer, so it starts false, but as a required field it is written even when
    /// false.
    /// </summary>
    private bool _approved;
    /// <summary>
    /// The timestamp is left out while it is 0L, so a reader sees 0 for both an explicit 0 and a
    /// missing value.
    /// </summary>
    private long _timestamp = 0L;
    /// <summary>
    /// Starts at Requested to match the DefaultValue attribute; a Requested status is therefore
    /// never written.
    /// </summary>
    private MembershipStatus _status = MembershipStatus.Requested;
    private string _actionClide = "";
    private string _actionName = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"membershipID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string membershipID
    {
      get { return _membershipID; }
      set { _membershipID = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"approved", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool approved
    {
      get { return _approved; }
      set { _approved = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    /// <summary>
    /// The enum is sent as its number under tag 4; an unlisted number read from the bytes is stored
    /// as that raw value.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MembershipStatus.Requested)]
    public MembershipStatus status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// Both strings start empty and are written only when not empty, under tags 5 and 6.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"actionClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string actionClide
    {
      get { return _actionClide; }
      set { _actionClide = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"actionName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string actionName
    {
      get { return _actionName; }
      set { _actionName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
