/*
 * Protobuf-net message for a node template: a required id, scalar optional members with defaults,
 * and four repeated lists that are readonly and filled in place. Those lists are position as
 * floats and neighbours, rewardIds and perks as strings. Scalars equal to their defaults are left
 * off the wire, and missing ones read back as the field initializers, which match the DefaultValue
 * attributes. The lists write nothing when empty and collect entries in wire order when read.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"TerritoryNodeTemplate")]
  public class TerritoryNodeTemplate : global::ProtoBuf.IExtensible
  {
    public TerritoryNodeTemplate() {}
    
    private string _id;
    private string _territoryMapId = "";
    /// <summary>
    /// FixedSize stores each float as four little-endian bytes; the field is not packed, so every
    /// element carries its own tag, and nothing here fixes how many elements there are.
    /// </summary>
    private readonly global::System.Collections.Generic.List<float> _position = new global::System.Collections.Generic.List<float>();
    private int _pointsRequired = 0;
    /// <summary>
    /// Duplicates are kept as given; the class does no checking of these ids.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _neighbours = new global::System.Collections.Generic.List<string>();
    private readonly global::System.Collections.Generic.List<string> _rewardIds = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// ownerClan uses the TwosComplement varint like the other ints; a negative value costs ten
    /// bytes.
    /// </summary>
    private int _ownerClan = 0;
    private string _name = "";
    /// <summary>
    /// The one default here that is not zero: territoryPoints starts at 1, so a node read without
    /// field 9 has 1, and writing 1 emits nothing; only a different value, 0 included, goes on the
    /// wire.
    /// </summary>
    private int _territoryPoints = 1;
    private readonly global::System.Collections.Generic.List<string> _perks = new global::System.Collections.Generic.List<string>();
    private bool _isWin = false;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"territoryMapId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string territoryMapId
    {
      get { return _territoryMapId; }
      set { _territoryMapId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public global::System.Collections.Generic.List<float> position
    {
      get { return _position; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"pointsRequired", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int pointsRequired
    {
      get { return _pointsRequired; }
      set { _pointsRequired = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"neighbours", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> neighbours
    {
      get { return _neighbours; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"rewardIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> rewardIds
    {
      get { return _rewardIds; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"ownerClan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int ownerClan
    {
      get { return _ownerClan; }
      set { _ownerClan = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"territoryPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(1)]
    public int territoryPoints
    {
      get { return _territoryPoints; }
      set { _territoryPoints = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(10, Name=@"perks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> perks
    {
      get { return _perks; }
    }
    /// <summary>
    /// isWin is written only when true.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"isWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool isWin
    {
      get { return _isWin; }
      set { _isWin = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
