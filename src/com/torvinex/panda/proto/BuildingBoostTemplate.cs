/*
 * Maps a building boost template for protobuf-net. A required id is followed by nine float stats
 * written as fixed four-byte values, then string keys and troop counts. Every member after the id
 * is optional and is omitted when it equals its declared default of 0F, zero or empty string.
 * Unknown fields are kept through the extension hook.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"BuildingBoostTemplate")]
  public class BuildingBoostTemplate : global::ProtoBuf.IExtensible
  {
    public BuildingBoostTemplate() {}
    
    /// <summary>
    /// This is the only required member and the only one without an initializer. The sixteen
    /// optional fields below each start at the value their DefaultValue attribute names.
    /// </summary>
    private string _id;
    /// <summary>
    /// FixedSize writes each float as four bytes regardless of value, so 0.5F and 1000000F cost the
    /// same. A value of exactly 0F is skipped entirely because it matches the default.
    /// </summary>
    private float _resourceProductionPerSec = 0F;
    private float _resourceStorage = 0F;
    /// <summary>
    /// Because 0F is the default, a boost that sets HP to zero cannot be told apart on the wire
    /// from one that leaves HP untouched.
    /// </summary>
    private float _HP = 0F;
    private float _damagePerHit = 0F;
    private float _secondsPerAttack = 0F;
    private float _attackRangeTiles = 0F;
    private float _minAttackRangeTiles = 0F;
    private float _splashDamageTiles = 0F;
    private float _knockbackForce = 0F;
    /// <summary>
    /// Strings default to empty, so an empty key or icon name adds no bytes, and a missing field
    /// decodes to empty, not null.
    /// </summary>
    private string _boostDescKey = "";
    private string _boostIcon = "";
    /// <summary>
    /// This is a TwosComplement varint count: 5 troops take one byte after the tag, 200 take two,
    /// and zero is omitted.
    /// </summary>
    private int _transportedTroopQuantity = 0;
    private string _transportedTroopId = "";
    /// <summary>
    /// bonusTroopId and bonusTroopCount travel as separate fields 15 and 16. This class sets
    /// neither from the other, so a reader sees whichever pair was written.
    /// </summary>
    private string _bonusTroopId = "";
    private int _bonusTroopCount = 0;
    private string _replacementOverlay = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"resourceProductionPerSec", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float resourceProductionPerSec
    {
      get { return _resourceProductionPerSec; }
      set { _resourceProductionPerSec = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"resourceStorage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float resourceStorage
    {
      get { return _resourceStorage; }
      set { _resourceStorage = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"HP", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float HP
    {
      get { return _HP; }
      set { _HP = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"damagePerHit", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float damagePerHit
    {
      get { return _damagePerHit; }
      set { _damagePerHit = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"secondsPerAttack", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float secondsPerAttack
    {
      get { return _secondsPerAttack; }
      set { _secondsPerAttack = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"attackRangeTiles", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float attackRangeTiles
    {
      get { return _attackRangeTiles; }
      set { _attackRangeTiles = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"minAttackRangeTiles", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float minAttackRangeTiles
    {
      get { return _minAttackRangeTiles; }
      set { _minAttackRangeTiles = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"splashDamageTiles", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float splashDamageTiles
    {
      get { return _splashDamageTiles; }
      set { _splashDamageTiles = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"knockbackForce", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float knockbackForce
    {
      get { return _knockbackForce; }
      set { _knockbackForce = value; }
    }
    /// <summary>
    /// Strings are written as UTF-8 bytes with a length prefix, so an ASCII key of 10 characters
    /// costs 11 bytes plus the tag.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"boostDescKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string boostDescKey
    {
      get { return _boostDescKey; }
      set { _boostDescKey = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"boostIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string boostIcon
    {
      get { return _boostIcon; }
      set { _boostIcon = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"transportedTroopQuantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int transportedTroopQuantity
    {
      get { return _transportedTroopQuantity; }
      set { _transportedTroopQuantity = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"transportedTroopId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string transportedTroopId
    {
      get { return _transportedTroopId; }
      set { _transportedTroopId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"bonusTroopId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string bonusTroopId
    {
      get { return _bonusTroopId; }
      set { _bonusTroopId = value; }
    }
    /// <summary>
    /// From field 16 on, the tag (field number times eight plus the wire type) reaches 128 or more
    /// and needs two bytes. Field 16 as a varint gives a tag of 128, so fields 16 and 17 each cost
    /// one byte more than fields 1 to 15.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"bonusTroopCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int bonusTroopCount
    {
      get { return _bonusTroopCount; }
      set { _bonusTroopCount = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"replacementOverlay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string replacementOverlay
    {
      get { return _replacementOverlay; }
      set { _replacementOverlay = value; }
    }
    /// <summary>
    /// A lazily created store that holds field numbers this class does not declare and writes them
    /// back on re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
