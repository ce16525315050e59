/*
 * Response message for an attack request. It holds a required canBeAttacked flag, an optional
 * nested PlayerRivalTO and an optional long sheildExpiry.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespAttackPlayer")]
  public class RespAttackPlayer : global::ProtoBuf.IExtensible
  {
    public RespAttackPlayer() {}
    
    /// <summary>
    /// Required, so protobuf-net writes it even when false, and a reader always receives an
    /// explicit value.
    /// </summary>
    private bool _canBeAttacked;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"canBeAttacked", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool canBeAttacked
    {
      get { return _canBeAttacked; }
      set { _canBeAttacked = value; }
    }
    /// <summary>
    /// Null when field 2 is absent, so check it before reading rival details, whatever
    /// canBeAttacked holds.
    /// </summary>
    private global::com.torvinex.panda.proto.PlayerRivalTO _playerRival = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"playerRival", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::com.torvinex.panda.proto.PlayerRivalTO playerRival
    {
      get { return _playerRival; }
      set { _playerRival = value; }
    }
    /// <summary>
    /// Zero is the default and is left off the wire, so a reader cannot tell a zero expiry from a
    /// missing one. TwosComplement is ordinary varint encoding.
    /// </summary>
    private long _sheildExpiry = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"sheildExpiry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long sheildExpiry
    {
      get { return _sheildExpiry; }
      set { _sheildExpiry = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
