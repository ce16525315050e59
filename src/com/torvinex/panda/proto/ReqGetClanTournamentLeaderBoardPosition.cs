/*
 * Request message for a clan's position on a tournament leaderboard. Its one field,
 * clanTournamentId, is optional wire field 1.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqGetClanTournamentLeaderBoardPosition")]
  public class ReqGetClanTournamentLeaderBoardPosition : global::ProtoBuf.IExtensible
  {
    public ReqGetClanTournamentLeaderBoardPosition() {}
    
    /// <summary>
    /// Defaults to "" and is not written while empty, so an empty id and an absent one look the
    /// same on the wire and both read back as "".
    /// </summary>
    private string _clanTournamentId = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"clanTournamentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clanTournamentId
    {
      get { return _clanTournamentId; }
      set { _clanTournamentId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
