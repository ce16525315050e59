/*
 * Defines two protobuf-net message contracts, each a set of plain get/set properties tagged with
 * wire field numbers, plus an extension slot that protobuf-net uses to keep fields the contract
 * does not declare. Nothing here computes or validates values; callers fill the properties and the
 * serializer reads and writes them by field number.
 */
namespace com.torvinex.panda.proto {
  
  [global::ProtoBuf.ProtoContract(Name=@"GainPerkAuditChange")]
  public class GainPerkAuditChange : global::ProtoBuf.IExtensible {
    public GainPerkAuditChange() {}
    
    private string _perkType;
    /// <summary>
    /// The field number 1, not the property name, identifies the value on the wire, so renumbering
    /// breaks existing data. IsRequired makes the serializer write the field even when it holds a
    /// default value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"perkType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string perkType {
      get { return _perkType; }
      set { _perkType = value; }
    }
    private int _level;
    /// <summary>
    /// TwosComplement writes the int as a plain varint, so a negative value such as -1 takes ten
    /// bytes while a small positive like 3 takes one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level {
      get { return _level; }
      set { _level = value; }
    }
    private int _skillPointsAvailableBefore;
    /// <summary>
    /// The before and after values are separate fields, and nothing here checks that they agree.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"skillPointsAvailableBefore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillPointsAvailableBefore {
      get { return _skillPointsAvailableBefore; }
      set { _skillPointsAvailableBefore = value; }
    }
    private int _skillPointsAvailableAfter;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"skillPointsAvailableAfter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillPointsAvailableAfter {
      get { return _skillPointsAvailableAfter; }
      set { _skillPointsAvailableAfter = value; }
    }
    private int _skillPointsSpentBefore;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"skillPointsSpentBefore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillPointsSpentBefore {
      get { return _skillPointsSpentBefore; }
      set { _skillPointsSpentBefore = value; }
    }
    private int _skillPointsSpentAfter;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"skillPointsSpentAfter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillPointsSpentAfter {
      get { return _skillPointsSpentAfter; }
      set { _skillPointsSpentAfter = value; }
    }
    /// <summary>
    /// Holds unrecognised fields so they survive a read-and-write round trip. It stays null until
    /// GetExtensionObject is called with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"UpgradeCanvasSizeAuditChange")]
  public class UpgradeCanvasSizeAuditChange : global::ProtoBuf.IExtensible {
    public UpgradeCanvasSizeAuditChange() {}
    
    /// <summary>
    /// The same wire-number and required rules as perkType apply here.
    /// </summary>
    private string _canvasSizeTemplateId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"canvasSizeTemplateId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string canvasSizeTemplateId {
      get { return _canvasSizeTemplateId; }
      set { _canvasSizeTemplateId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
