/*
 * Response message giving one clan's standing in a clan tournament. It holds the tournament id,
 * the current player's clan id, that clan's score as a long and its position as an int, all
 * optional.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespGetClanTournamentLeaderBoardPosition")]
  public class RespGetClanTournamentLeaderBoardPosition : global::ProtoBuf.IExtensible
  {
    public RespGetClanTournamentLeaderBoardPosition() {}
    
    /// <summary>
    /// Both id strings default to "" and are not written while empty. A reader sees "" for any id
    /// that was not sent.
    /// </summary>
    private string _clanTournamentId = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"clanTournamentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clanTournamentId
    {
      get { return _clanTournamentId; }
      set { _clanTournamentId = value; }
    }
    private string _currentPlayerClanId = "";
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"currentPlayerClanId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string currentPlayerClanId
    {
      get { return _currentPlayerClanId; }
      set { _currentPlayerClanId = value; }
    }
    /// <summary>
    /// Held as a long here, while RespGetClanTournamentLeaderboard holds its score as an int. Zero
    /// is the default and is not written.
    /// </summary>
    private long _currentPlayerClanScore = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"currentPlayerClanScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long currentPlayerClanScore
    {
      get { return _currentPlayerClanScore; }
      set { _currentPlayerClanScore = value; }
    }
    /// <summary>
    /// Zero is the default and is omitted, so a reader cannot tell position 0 from no position
    /// sent. Which numbering the sender uses is not set by this contract.
    /// </summary>
    private int _currentPlayerClanPosition = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"currentPlayerClanPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
