/*
 * Carries optional clan settings with an optional timestamp; either is left out when null or 0L.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ClanSettingsUpdatedNotificationTO")]
  public class ClanSettingsUpdatedNotificationTO : global::ProtoBuf.IExtensible
  {
    public ClanSettingsUpdatedNotificationTO() {}
    
    private ClanSettingsTO _clanSettings = null;
    private long _timestamp = 0L;
    /// <summary>
    /// Tags here start at 6, so data under tags 1 to 5 is kept in extensionObject rather than
    /// mapped to a property.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"clanSettings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClanSettingsTO clanSettings
    {
      get { return _clanSettings; }
      set { _clanSettings = value; }
    }
    /// <summary>
    /// A timestamp of 0L is not written and reads back as 0L through the initializer.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
