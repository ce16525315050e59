/*
 * Pairs a building id with a count of trap charges as a protobuf message, and serves as the
 * element type of TrapRemainingListTO. Both fields are required plain varints, so a charge count
 * of zero is still written. Tags it does not map are kept in the extension object.
 */
namespace com.torvinex.panda.proto {
  using ProtoBuf;
    
  [ProtoContract(Name = @"BuildingTrapRemainingTO")]
  public class BuildingTrapRemainingTO : global::ProtoBuf.IExtensible {
    private int _buildingId;
    private int _trapCharges;
    private global::ProtoBuf.IExtension extensionObject;
    public BuildingTrapRemainingTO() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"buildingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buildingId {
      get { return _buildingId; }
      set { _buildingId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"trapCharges", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int trapCharges {
      get { return _trapCharges; }
      set { _trapCharges = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
