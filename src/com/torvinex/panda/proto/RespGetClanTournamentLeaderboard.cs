/*
 * Response message for a leaderboard page. It holds a required clanTournamentId in field 1, a
 * repeated ClanLeaderboardTO list in field 2, and the current player's clan id, score and position
 * as optional fields 3 to 5. Its fields are numbered differently from
 * RespGetClanTournamentLeaderBoardPosition, so the two cannot read each other's bytes correctly.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespGetClanTournamentLeaderboard")]
  public class RespGetClanTournamentLeaderboard : global::ProtoBuf.IExtensible
  {
    public RespGetClanTournamentLeaderboard() {}
    
    /// <summary>
    /// Required and without a default, unlike the optional id in the position response, so it stays
    /// null until set.
    /// </summary>
    private string _clanTournamentId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clanTournamentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clanTournamentId
    {
      get { return _clanTournamentId; }
      set { _clanTournamentId = value; }
    }
    /// <summary>
    /// A read-only list that protobuf-net fills in place. Entries are written in list order, and an
    /// empty page writes no field 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::com.torvinex.panda.proto.ClanLeaderboardTO> _topClans = new global::System.Collections.Generic.List<global::com.torvinex.panda.proto.ClanLeaderboardTO>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"topClans", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::com.torvinex.panda.proto.ClanLeaderboardTO> topClans
    {
      get { return _topClans; }
    }
  
    /// <summary>
    /// Empty by default and omitted while empty.
    /// </summary>
    private string _currentPlayerClanId = "";
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"currentPlayerClanId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string currentPlayerClanId
    {
      get { return _currentPlayerClanId; }
      set { _currentPlayerClanId = value; }
    }
    /// <summary>
    /// Held as an int, so its range is that of int, about plus or minus 2.1 billion. Zero is
    /// omitted on the wire.
    /// </summary>
    private int _currentPlayerClanScore = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"currentPlayerClanScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currentPlayerClanScore
    {
      get { return _currentPlayerClanScore; }
      set { _currentPlayerClanScore = value; }
    }
    /// <summary>
    /// Follows the same default rule: position 0 is not sent and reads back as 0.
    /// </summary>
    private int _currentPlayerClanPosition = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"currentPlayerClanPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currentPlayerClanPosition
    {
      get { return _currentPlayerClanPosition; }
      set { _currentPlayerClanPosition = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
