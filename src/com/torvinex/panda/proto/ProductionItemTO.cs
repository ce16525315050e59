/*
 * Represents one queued production entry as a protobuf-net message, with a required id and an
 * optional queuedTime. ProductionQueueTO holds a list of these.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ProductionItemTO")]
  public class ProductionItemTO : global::ProtoBuf.IExtensible
  {
    public ProductionItemTO() {}
    
    private string _id;
    /// <summary>
    /// Set to 0L to match DefaultValue(0L), so an entry with queuedTime 0 carries only its id on
    /// the wire and reads back as 0.
    /// </summary>
    private long _queuedTime = 0L;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"queuedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long queuedTime
    {
      get { return _queuedTime; }
      set { _queuedTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
