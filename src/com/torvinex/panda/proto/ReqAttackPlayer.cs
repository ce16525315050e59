/*
 * Request message naming a player to attack. clide and sequenceTime are required string fields 1
 * and 2, and troops is repeated field 3 of TroopTO entries.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqAttackPlayer")]
  public class ReqAttackPlayer : global::ProtoBuf.IExtensible
  {
    public ReqAttackPlayer() {}
    
    private string _clide;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    /// <summary>
    /// Kept as a string, not a number, so its format is whatever the caller writes; nothing here
    /// parses it.
    /// </summary>
    private string _sequenceTime;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"sequenceTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sequenceTime
    {
      get { return _sequenceTime; }
      set { _sequenceTime = value; }
    }
    /// <summary>
    /// Read-only and created empty, so callers add entries rather than replacing the list, and
    /// protobuf-net fills this same instance when reading. An empty list puts nothing on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TroopTO> _troops = new global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TroopTO>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"troops", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::com.torvinex.panda.proto.TroopTO> troops
    {
      get { return _troops; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
