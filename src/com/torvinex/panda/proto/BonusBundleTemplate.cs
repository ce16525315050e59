/*
 * Maps a bonus bundle template for protobuf-net: a required id followed by optional building,
 * duration, resource and upgrade fields. Each optional field is left off the wire when it equals
 * its declared default of empty string or zero. Unknown fields are kept through the extension
 * hook.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"BonusBundleTemplate")]
  public class BonusBundleTemplate : global::ProtoBuf.IExtensible
  {
    public BonusBundleTemplate() {}
    
    /// <summary>
    /// This is the only required field and the only one without an initializer, so it starts null,
    /// while the other six start at their declared defaults.
    /// </summary>
    private string _id;
    private string _buildingTemplate = "";
    /// <summary>
    /// Zero days is the default and is omitted, so a template whose timeDays is 0 and one that
    /// never set it serialize identically.
    /// </summary>
    private int _timeDays = 0;
    private string _resourceType = "";
    /// <summary>
    /// This is a TwosComplement varint: an amount of 127 takes one byte, 300 takes two, and any
    /// negative amount takes ten.
    /// </summary>
    private int _resourceAmount = 0;
    private string _upgradeBuildingType = "";
    /// <summary>
    /// The same rule as timeDays applies: a zero claim expiry is never written and decodes as 0.
    /// </summary>
    private int _claimTimeExpiryDays = 0;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"buildingTemplate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string buildingTemplate
    {
      get { return _buildingTemplate; }
      set { _buildingTemplate = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"timeDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int timeDays
    {
      get { return _timeDays; }
      set { _timeDays = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"resourceType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string resourceType
    {
      get { return _resourceType; }
      set { _resourceType = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"resourceAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int resourceAmount
    {
      get { return _resourceAmount; }
      set { _resourceAmount = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"upgradeBuildingType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string upgradeBuildingType
    {
      get { return _upgradeBuildingType; }
      set { _upgradeBuildingType = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"claimTimeExpiryDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int claimTimeExpiryDays
    {
      get { return _claimTimeExpiryDays; }
      set { _claimTimeExpiryDays = value; }
    }
    /// <summary>
    /// An extension store, created only when asked for, that keeps unrecognised fields across a
    /// decode and re-encode.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
