/*
 * Sends one required contestId string as field 1 of a protobuf-net message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqEnrollContest")]
  public class ReqEnrollContest : global::ProtoBuf.IExtensible
  {
    public ReqEnrollContest() {}
    
    /// <summary>
    /// Its wire shape matches ReqEnrollTournament field for field, and the bytes carry no type
    /// name, so the bytes of one parse cleanly as the other.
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
