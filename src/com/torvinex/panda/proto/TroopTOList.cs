/*
 * Protobuf-net message pairing a repeated TroopTO list (field 1) with a repeated int list,
 * totalTroops (field 2).
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"TroopTOList")]
  public class TroopTOList : global::ProtoBuf.IExtensible
  {
    public TroopTOList() {}
    
    /// <summary>
    /// Both lists exist from construction, so neither is ever null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TroopTO> _troops = new global::System.Collections.Generic.List<TroopTO>();
    /// <summary>
    /// Each int is written as its own TwosComplement varint with its own tag, since the list is not
    /// marked packed; the class does not tie its length or values to troops.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _totalTroops = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"troops", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TroopTO> troops
    {
      get { return _troops; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"totalTroops", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> totalTroops
    {
      get { return _totalTroops; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
