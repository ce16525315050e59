/*
 * Carries an optional clan id and an optional ClanFlagSettingTO; each is left out of the bytes
 * while empty or null.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ClanWarFlagChangeNotificationTO")]
  public class ClanWarFlagChangeNotificationTO : global::ProtoBuf.IExtensible
  {
    public ClanWarFlagChangeNotificationTO() {}
    
    /// <summary>
    /// Unlike the other clan messages, the clan id here is optional and starts empty, so an empty
    /// id is not written and reads back as empty.
    /// </summary>
    private string _clanId = "";
    private ClanFlagSettingTO _flagSetting = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"clanId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clanId
    {
      get { return _clanId; }
      set { _clanId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"flagSetting", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClanFlagSettingTO flagSetting
    {
      get { return _flagSetting; }
      set { _flagSetting = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
