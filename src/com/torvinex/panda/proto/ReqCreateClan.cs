/*
 * Request message to create a clan: name is required field 1, and clanSettings is an optional
 * nested ClanSettingsTO message in field 2.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqCreateClan")]
  public class ReqCreateClan : global::ProtoBuf.IExtensible
  {
    public ReqCreateClan() {}
    
    private string _name;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Null by default, and with DefaultValue(null) a missing settings object is simply not
    /// written. A reader gets null back when field 2 is absent, so consumers must check it before
    /// use.
    /// </summary>
    private global::com.torvinex.panda.proto.ClanSettingsTO _clanSettings = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"clanSettings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::com.torvinex.panda.proto.ClanSettingsTO clanSettings
    {
      get { return _clanSettings; }
      set { _clanSettings = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
