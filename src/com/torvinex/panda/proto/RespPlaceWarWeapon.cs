/*
 * Returns a WarWeaponPlaceResult enum and a repeated list of ActiveWarWeaponTO entries as a
 * protobuf-net message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespPlaceWarWeapon")]
  public class RespPlaceWarWeapon : global::ProtoBuf.IExtensible
  {
    public RespPlaceWarWeapon() {}
    
    /// <summary>
    /// The initializer and DefaultValue are both success, so a success result is not written, and a
    /// reader given no field 1 reports success.
    /// </summary>
    private WarWeaponPlaceResult _placementResult = WarWeaponPlaceResult.success;
    /// <summary>
    /// Created with the instance and read-only, so it is never null; an empty list writes nothing,
    /// and each received weapon is appended in wire order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ActiveWarWeaponTO> _activeWarWeapons = new global::System.Collections.Generic.List<ActiveWarWeaponTO>();
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"placementResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(WarWeaponPlaceResult.success)]
    public WarWeaponPlaceResult placementResult
    {
      get { return _placementResult; }
      set { _placementResult = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"activeWarWeapons", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ActiveWarWeaponTO> activeWarWeapons
    {
      get { return _activeWarWeapons; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
