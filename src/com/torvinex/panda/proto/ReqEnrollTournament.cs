/*
 * Sends one required contestId string as field 1 of a protobuf-net message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqEnrollTournament")]
  public class ReqEnrollTournament : global::ProtoBuf.IExtensible
  {
    public ReqEnrollTournament() {}
    
    /// <summary>
    /// Same single required string in field 1 as ReqEnrollContest, so the two messages cannot be
    /// told apart from their serialized bytes alone.
    /// </summary>
    private string _contestId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"contestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string contestId
    {
      get { return _contestId; }
      set { _contestId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
