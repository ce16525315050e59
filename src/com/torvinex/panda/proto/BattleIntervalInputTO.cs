/*
 * Wraps one required boolean for protobuf-net, written even when false, with unknown fields kept
 * through the extension hook.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"BattleIntervalInputTO")]
  public class BattleIntervalInputTO : global::ProtoBuf.IExtensible
  {
    public BattleIntervalInputTO() {}
    
    /// <summary>
    /// This field is required and has no DefaultValue, so false is still emitted as field 1 rather
    /// than being left off.
    /// </summary>
    private bool _status;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool status
    {
      get { return _status; }
      set { _status = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
