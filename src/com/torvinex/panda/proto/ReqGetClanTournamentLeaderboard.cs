/*
 * Request message for a page of a clan tournament leaderboard, made of three optional fields:
 * numOfClans, startIndex and clanTournamentId.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqGetClanTournamentLeaderboard")]
  public class ReqGetClanTournamentLeaderboard : global::ProtoBuf.IExtensible
  {
    public ReqGetClanTournamentLeaderboard() {}
    
    /// <summary>
    /// TwosComplement is plain varint encoding, so a negative value takes ten bytes. Zero is the
    /// default and is skipped when writing, so a request for 0 clans sends no field 1 at all.
    /// </summary>
    private int _numOfClans = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"numOfClans", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int numOfClans
    {
      get { return _numOfClans; }
      set { _numOfClans = value; }
    }
    /// <summary>
    /// Zero is likewise not written. With numOfClans 20 and startIndex 0, only field 1 with value
    /// 20 reaches the wire, and the reader falls back to 0 for field 2.
    /// </summary>
    private int _startIndex = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"startIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int startIndex
    {
      get { return _startIndex; }
      set { _startIndex = value; }
    }
    /// <summary>
    /// Left empty, it is omitted, the same as in ReqGetClanTournamentLeaderBoardPosition.
    /// </summary>
    private string _clanTournamentId = "";
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"clanTournamentId", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
