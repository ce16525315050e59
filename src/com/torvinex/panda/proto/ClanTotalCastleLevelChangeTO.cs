/*
 * Carries one required castle level number, written under tag 2 on every serialize.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ClanTotalCastleLevelChangeTO")]
  public class ClanTotalCastleLevelChangeTO : global::ProtoBuf.IExtensible
  {
    public ClanTotalCastleLevelChangeTO() {}
    
    private int _castleLevel;
    /// <summary>
    /// Tag 1 has no property, so data with tag 1 is kept in extensionObject.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"castleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int castleLevel
    {
      get { return _castleLevel; }
      set { _castleLevel = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
