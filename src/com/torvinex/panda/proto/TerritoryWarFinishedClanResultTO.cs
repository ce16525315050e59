/*
 * Holds one clan's result from a finished territory war as a protobuf-net message with three
 * optional fields and an extension holder.
 */
namespace com.torvinex.panda.proto {
  
  [global::ProtoBuf.ProtoContract(Name=@"TerritoryWarFinishedClanResultTO")]
  public class TerritoryWarFinishedClanResultTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// All three fields have empty or zero defaults that are not written. A result with clanId ""
    /// and 0 points at position 0 serializes to nothing, and a reader cannot tell those values from
    /// fields never sent.
    /// </summary>
    private string _clanId = "";
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"clanId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clanId {
      get { return _clanId; }
      set { _clanId = value; }
    }
    private int _territoryPoints = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"territoryPoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int territoryPoints {
      get { return _territoryPoints; }
      set { _territoryPoints = value; }
    }
  /// <summary>
  /// Position 0 is omitted like the other defaults, so any meaning given to position 0 cannot be
  /// told apart from a missing position.
  /// </summary>
  private int _finishPosition = default(int);
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"finishPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int finishPosition {
    get { return _finishPosition; }
    set { _finishPosition = value; }
  }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
