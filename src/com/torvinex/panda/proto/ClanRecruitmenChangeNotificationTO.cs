/*
 * Wraps one optional ClanRecruitmentTO, so the message is empty on the wire when no recruitment is
 * set.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ClanRecruitmenChangeNotificationTO")]
  public class ClanRecruitmenChangeNotificationTO : global::ProtoBuf.IExtensible
  {
    public ClanRecruitmenChangeNotificationTO() {}
    
    /// <summary>
    /// A null recruitment writes nothing, and reading leaves it null unless field 1 is present.
    /// </summary>
    private ClanRecruitmentTO _recruitment = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"recruitment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClanRecruitmentTO recruitment
    {
      get { return _recruitment; }
      set { _recruitment = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
