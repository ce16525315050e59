/*
 * Describes a clan perk: required id and perkName strings, an optional float value and an optional
 * sprite string. The float is sent in fixed four-byte form and both optional fields are left out
 * while at their defaults.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ClanPerkTemplate")]
  public class ClanPerkTemplate : global::ProtoBuf.IExtensible
  {
    public ClanPerkTemplate() {}
    
    private string _id;
    private string _perkName;
    /// <summary>
    /// Starts at 0F to match its DefaultValue, so a perk value of 0 is not written.
    /// </summary>
    private float _perkValue = 0F;
    private string _perkSprite = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"perkName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string perkName
    {
      get { return _perkName; }
      set { _perkName = value; }
    }
    /// <summary>
    /// FixedSize sends the float as four bytes after its tag, so 2.5F takes five bytes in all.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"perkValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(0F)]
    public float perkValue
    {
      get { return _perkValue; }
      set { _perkValue = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"perkSprite", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string perkSprite
    {
      get { return _perkSprite; }
      set { _perkSprite = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
