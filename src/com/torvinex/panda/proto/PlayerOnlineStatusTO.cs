/*
 * Pairs a player identifier string, clide, with a lastActivity value as a protobuf-net message.
 * Both fields are required, so a lastActivity of 0 is still written.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PlayerOnlineStatusTO")]
  public class PlayerOnlineStatusTO : global::ProtoBuf.IExtensible
  {
    public PlayerOnlineStatusTO() {}
    
    private string _clide;
    private long _lastActivity;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    /// <summary>
    /// A long under TwosComplement is a varint, so larger values take more bytes: anything at or
    /// above 2^35 needs six bytes or more.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"lastActivity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long lastActivity
    {
      get { return _lastActivity; }
      set { _lastActivity = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
