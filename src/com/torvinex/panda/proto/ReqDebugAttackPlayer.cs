/*
 * Pairs a required clide string with a repeated list of TroopTO items as a protobuf-net message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqDebugAttackPlayer")]
  public class ReqDebugAttackPlayer : global::ProtoBuf.IExtensible
  {
    public ReqDebugAttackPlayer() {}
    
    private string _clide;
    /// <summary>
    /// Read-only and created up front, so it is never null; the serializer writes one field 2 entry
    /// per item and nothing for an empty list, and reading into an instance that already holds
    /// troops appends rather than replaces.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TroopTO> _troops = new global::System.Collections.Generic.List<TroopTO>();
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"troops", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TroopTO> troops
    {
      get { return _troops; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
