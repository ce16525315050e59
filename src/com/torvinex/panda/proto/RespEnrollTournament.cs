/*
 * Returns a required int status and an optional tournamentRoomId string as a protobuf-net message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespEnrollTournament")]
  public class RespEnrollTournament : global::ProtoBuf.IExtensible
  {
    public RespEnrollTournament() {}
    
    private int _status;
    /// <summary>
    /// Starts as "" to match its DefaultValue, so an empty room id is not sent, and a reader with
    /// no field 2 holds "" instead of null.
    /// </summary>
    private string _tournamentRoomId = "";
    /// <summary>
    /// Status is a plain int and is written as a varint even when 0, because it is required.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int status
    {
      get { return _status; }
      set { _status = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"tournamentRoomId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string tournamentRoomId
    {
      get { return _tournamentRoomId; }
      set { _tournamentRoomId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
