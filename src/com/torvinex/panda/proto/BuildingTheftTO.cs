/*
 * Pairs a building id with an amount as a two-field protobuf message, used in lists by
 * BattleResultTO and BuildingTheftsTO. Both fields are required plain varints, so both are written
 * even at zero. Tags it does not map are kept in the extension object.
 */
namespace com.torvinex.panda.proto {
  using ProtoBuf;

  [ProtoContract(Name = @"BuildingTheftTO")]
  public class BuildingTheftTO : global::ProtoBuf.IExtensible {
    private int _buildingId;
    private int _amount;
    private global::ProtoBuf.IExtension extensionObject;
    public BuildingTheftTO() {}

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"buildingId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buildingId {
      get { return _buildingId; }
      set { _buildingId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int amount {
      get { return _amount; }
      set { _amount = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
