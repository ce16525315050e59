/*
 * Maps a unit-placement message for protobuf-net that uses the same first five field numbers as
 * AddBonusUnitsTO but has no building id. Frame number, x and y are always written, followed by
 * two repeated lists. Unknown fields are kept through the extension hook.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"AddDonatedUnitsTO")]
  public class AddDonatedUnitsTO : global::ProtoBuf.IExtensible
  {
    public AddDonatedUnitsTO() {}
    
    /// <summary>
    /// TwosComplement encodes these ints as plain varints, so a negative coordinate such as -1
    /// takes ten bytes, while values from 0 to 127 take one.
    /// </summary>
    private int _frameNumber;
    private int _x;
    private int _y;
    /// <summary>
    /// These getter-only lists are filled by appending during decode, and an empty list contributes
    /// no bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _unitIDs = new global::System.Collections.Generic.List<string>();
    private readonly global::System.Collections.Generic.List<TroopWithVariationTO> _units = new global::System.Collections.Generic.List<TroopWithVariationTO>();
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"frameNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int frameNumber
    {
      get { return _frameNumber; }
      set { _frameNumber = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int x
    {
      get { return _x; }
      set { _x = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int y
    {
      get { return _y; }
      set { _y = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"unitIDs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> unitIDs
    {
      get { return _unitIDs; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"units", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TroopWithVariationTO> units
    {
      get { return _units; }
    }
    /// <summary>
    /// A lazily created store for unread field numbers, so a message passed through this class
    /// keeps them on re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
