/*
 * Carries four required clan id strings in fields 1 to 4 of a protobuf-net message; the serializer
 * writes them in field-number order and pairs each wire field with its property only by that
 * number.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqDebugStartClanWar")]
  public class ReqDebugStartClanWar : global::ProtoBuf.IExtensible
  {
    public ReqDebugStartClanWar() {}
    
    /// <summary>
    /// The four ids are separate fields rather than a list, so each keeps its own slot: swapping
    /// the field numbers of clanId1 and clanId2 on one side only would make a peer read each id
    /// into the other's property.
    /// </summary>
    private string _clanId1;
    private string _clanId2;
    private string _clanId3;
    private string _clanId4;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clanId1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clanId1
    {
      get { return _clanId1; }
      set { _clanId1 = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"clanId2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clanId2
    {
      get { return _clanId2; }
      set { _clanId2 = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"clanId3", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clanId3
    {
      get { return _clanId3; }
      set { _clanId3 = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"clanId4", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clanId4
    {
      get { return _clanId4; }
      set { _clanId4 = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
