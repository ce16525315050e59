/*
 * Response message describing a clan, with up to three optional nested messages: ClanTO in field
 * 1, ClanWarTO in field 3 and TerritoryWarTO in field 4. Field number 2 is not declared, so a
 * field 2 in a payload lands in the extension object.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespGetClan")]
  public class RespGetClan : global::ProtoBuf.IExtensible
  {
    public RespGetClan() {}
    
    /// <summary>
    /// Any of the three may be null after reading, independently of the others, so each needs its
    /// own check.
    /// </summary>
    private global::com.torvinex.panda.proto.ClanTO _clan = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"clan", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::com.torvinex.panda.proto.ClanTO clan
    {
      get { return _clan; }
      set { _clan = value; }
    }
    /// <summary>
    /// Uses tag 3, not 2. Renumbering it would stop existing encoded data from reading back into
    /// this property.
    /// </summary>
    private global::com.torvinex.panda.proto.ClanWarTO _clanwar = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"clanwar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::com.torvinex.panda.proto.ClanWarTO clanwar
    {
      get { return _clanwar; }
      set { _clanwar = value; }
    }
    /// <summary>
    /// Null whenever field 4 is absent.
    /// </summary>
    private global::com.torvinex.panda.proto.TerritoryWarTO _territoryWar = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"territoryWar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::com.torvinex.panda.proto.TerritoryWarTO territoryWar
    {
      get { return _territoryWar; }
      set { _territoryWar = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
