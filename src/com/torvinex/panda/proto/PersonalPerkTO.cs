/*
 * Pairs a perk type string with an integer level as a protobuf-net message; PlayerStateTO and
 * PlayerRivalTO both hold lists of these. Both tags are required, so a level of 0 is still written
 * to the wire.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PersonalPerkTO")]
  public class PersonalPerkTO : global::ProtoBuf.IExtensible
  {
    public PersonalPerkTO() {}
    
    private string _type;
    private int _level;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// As a TwosComplement varint, a level of 5 encodes in one byte after the tag.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
