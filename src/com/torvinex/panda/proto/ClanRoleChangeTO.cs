/*
 * Pairs a clide string with a ClanRoleTO value, both required and written on every serialize.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ClanRoleChangeTO")]
  public class ClanRoleChangeTO : global::ProtoBuf.IExtensible
  {
    public ClanRoleChangeTO() {}
    
    private string _clide;
    /// <summary>
    /// Has no initializer, so it starts as the enum's zero value until set or read.
    /// </summary>
    private ClanRoleTO _clanRole;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    /// <summary>
    /// The role is sent as its underlying number with TwosComplement under tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"clanRole", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ClanRoleTO clanRole
    {
      get { return _clanRole; }
      set { _clanRole = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
