/*
 * Returns a WarChestDonationResult enum and two nested messages, a ResourceTO and a WarChestTO, as
 * a protobuf-net message; all three fields are optional.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespDonateWarChest")]
  public class RespDonateWarChest : global::ProtoBuf.IExtensible
  {
    public RespDonateWarChest() {}
    
    /// <summary>
    /// Defaults to donateSuccess on both sides, so a donateSuccess result is left off the wire and
    /// an empty message reads back as donateSuccess; changing this default on one side only would
    /// change how an absent field 1 is read.
    /// </summary>
    private WarChestDonationResult _result = WarChestDonationResult.donateSuccess;
    /// <summary>
    /// Both nested members start as null and are omitted while null, so a reader sees null for any
    /// one it was not sent.
    /// </summary>
    private ResourceTO _resourceTaken = null;
    private WarChestTO _latestWarChest = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(WarChestDonationResult.donateSuccess)]
    public WarChestDonationResult result
    {
      get { return _result; }
      set { _result = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"resourceTaken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ResourceTO resourceTaken
    {
      get { return _resourceTaken; }
      set { _resourceTaken = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"latestWarChest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public WarChestTO latestWarChest
    {
      get { return _latestWarChest; }
      set { _latestWarChest = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
