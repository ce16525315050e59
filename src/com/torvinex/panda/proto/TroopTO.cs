/*
 * Protobuf-net message for a troop entry: required type, count and level as fields 2 to 4, a
 * repeated variantIds list as field 5 and an optional activeVariantId as field 6. The tags, not
 * the member order or names, define the wire format, so they must stay as they are for existing
 * data to keep reading.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"TroopTO")]
  public class TroopTO : global::ProtoBuf.IExtensible
  {
    public TroopTO() {}
    
    private string _type;
    private int _count;
    private int _level;
    private readonly global::System.Collections.Generic.List<string> _variantIds = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// Starts as the empty string, matching its DefaultValue; an empty activeVariantId is not
    /// written and an absent one reads back empty, and the class does not check that it is in
    /// variantIds.
    /// </summary>
    private string _activeVariantId = "";
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string type
    {
      get { return _type; }
      set { _type = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"variantIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> variantIds
    {
      get { return _variantIds; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"activeVariantId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string activeVariantId
    {
      get { return _activeVariantId; }
      set { _activeVariantId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
