/*
 * Describes a production queue as a protobuf-net message: an id, an end time, a blocked flag and
 * two repeated lists. One list holds plain id strings under tag 4 and the other holds
 * ProductionItemTO entries under tag 6. Every field is optional with a default that matches its
 * initializer, so a fresh queue serializes to no field data at all.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ProductionQueueTO")]
  public class ProductionQueueTO : global::ProtoBuf.IExtensible
  {
    public ProductionQueueTO() {}
    
    private string _id = "";
    private long _endTime = 0L;
    /// <summary>
    /// No property uses tag 3, so data arriving with tag 3 is kept in the extension object;
    /// queuedIDs starts at tag 4.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _queuedIDs = new global::System.Collections.Generic.List<string>();
    private bool _productionBlocked = false;
    /// <summary>
    /// Both lists are readonly and filled by appending during reads. The class does not keep
    /// queuedIDs and queuedItems in step with each other.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ProductionItemTO> _queuedItems = new global::System.Collections.Generic.List<ProductionItemTO>();
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long endTime
    {
      get { return _endTime; }
      set { _endTime = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"queuedIDs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> queuedIDs
    {
      get { return _queuedIDs; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"productionBlocked", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool productionBlocked
    {
      get { return _productionBlocked; }
      set { _productionBlocked = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"queuedItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ProductionItemTO> queuedItems
    {
      get { return _queuedItems; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
