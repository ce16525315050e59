/*
 * Pairs a clide string with a trophy count, both required, so a message always carries both
 * fields.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ClanMemberTrophyChangeTO")]
  public class ClanMemberTrophyChangeTO : global::ProtoBuf.IExtensible
  {
    public ClanMemberTrophyChangeTO() {}
    
    private string _clide;
    private int _trophy;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    /// <summary>
    /// Written even when 0 because it is required; a negative trophy value takes 10 bytes under
    /// TwosComplement.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"trophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int trophy
    {
      get { return _trophy; }
      set { _trophy = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
