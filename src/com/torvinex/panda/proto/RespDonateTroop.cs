/*
 * Returns one optional TroopDonationStatus enum in field 1 of a protobuf-net message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespDonateTroop")]
  public class RespDonateTroop : global::ProtoBuf.IExtensible
  {
    public RespDonateTroop() {}
    
    /// <summary>
    /// The initializer and DefaultValue are both TroopDonationStatusUnknown, so that value is never
    /// written, and a reader given no field 1 reports TroopDonationStatusUnknown.
    /// </summary>
    private TroopDonationStatus _acceptStatus = TroopDonationStatus.TroopDonationStatusUnknown;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"acceptStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(TroopDonationStatus.TroopDonationStatusUnknown)]
    public TroopDonationStatus acceptStatus
    {
      get { return _acceptStatus; }
      set { _acceptStatus = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
