/*
 * Reports a clan trophy change: a required clan id and clan trophy total, plus a repeated list of
 * per-member ClanMemberTrophyChangeTO entries. The list is written one element per tag-3 entry and
 * may be empty.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ClanTrophyChangeNotificationTO")]
  public class ClanTrophyChangeNotificationTO : global::ProtoBuf.IExtensible
  {
    public ClanTrophyChangeNotificationTO() {}
    
    private string _clanId;
    private int _clanTrophy;
    /// <summary>
    /// The list has no setter; protobuf-net adds each decoded member entry to this instance, and an
    /// empty list writes no bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ClanMemberTrophyChangeTO> _memberTrophyChange = new global::System.Collections.Generic.List<ClanMemberTrophyChangeTO>();
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clanId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clanId
    {
      get { return _clanId; }
      set { _clanId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"clanTrophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int clanTrophy
    {
      get { return _clanTrophy; }
      set { _clanTrophy = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"memberTrophyChange", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ClanMemberTrophyChangeTO> memberTrophyChange
    {
      get { return _memberTrophyChange; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
