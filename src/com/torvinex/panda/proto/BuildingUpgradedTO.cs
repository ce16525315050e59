/*
 * Holds a building id and the refID it targets as two required protobuf fields, both always
 * written when the message is serialized.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"BuildingUpgradedTO")]
  public class BuildingUpgradedTO : global::ProtoBuf.IExtensible
  {
    public BuildingUpgradedTO() {}
    
    private int _id;
    /// <summary>
    /// Starts null because it has no initializer; being required, it is written on every serialize
    /// rather than being left out.
    /// </summary>
    private string _targetRefId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"targetRefId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string targetRefId
    {
      get { return _targetRefId; }
      set { _targetRefId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
