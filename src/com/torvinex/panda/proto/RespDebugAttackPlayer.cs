/*
 * Returns a required canBeAttacked flag plus two optional nested messages, a PlayerRivalTO and a
 * ClanWarTO, as a protobuf-net message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespDebugAttackPlayer")]
  public class RespDebugAttackPlayer : global::ProtoBuf.IExtensible
  {
    public RespDebugAttackPlayer() {}
    
    /// <summary>
    /// Required, so the flag is sent even when false, as a varint 0.
    /// </summary>
    private bool _canBeAttacked;
    /// <summary>
    /// Both nested members start as null and default to null, so either one left null is omitted; a
    /// reader that gets neither field 2 nor field 3 keeps both as null, so each needs a null check
    /// before use.
    /// </summary>
    private PlayerRivalTO _playerRival = null;
    private ClanWarTO _clanwar = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"canBeAttacked", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool canBeAttacked
    {
      get { return _canBeAttacked; }
      set { _canBeAttacked = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"playerRival", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlayerRivalTO playerRival
    {
      get { return _playerRival; }
      set { _playerRival = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"clanwar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClanWarTO clanwar
    {
      get { return _clanwar; }
      set { _clanwar = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
