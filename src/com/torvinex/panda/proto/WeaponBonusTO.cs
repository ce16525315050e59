/*
 * Protobuf-net message giving a required weaponId (field 1) and an optional int,
 * attackerWarPointGainBonus (field 2).
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"WeaponBonusTO")]
  public class WeaponBonusTO : global::ProtoBuf.IExtensible
  {
    public WeaponBonusTO() {}
    
    private string _weaponId;
    /// <summary>
    /// Default 0: a bonus of 0 is not written and an absent field reads back as 0; a negative value
    /// is allowed by the type and costs ten bytes as a TwosComplement varint.
    /// </summary>
    private int _attackerWarPointGainBonus = 0;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"weaponId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string weaponId
    {
      get { return _weaponId; }
      set { _weaponId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"attackerWarPointGainBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int attackerWarPointGainBonus
    {
      get { return _attackerWarPointGainBonus; }
      set { _attackerWarPointGainBonus = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
