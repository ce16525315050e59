/*
 * Carries seven on/off settings as protobuf booleans at fields 1 through 7. protobuf-net writes
 * each one only when it differs from its declared default. Four default to true and three to
 * false, so a freshly constructed instance and an empty message decode to the same state.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ProfileSettingsTO")]
  public class ProfileSettingsTO : global::ProtoBuf.IExtensible
  {
    public ProfileSettingsTO() {}
    
    /// <summary>
    /// Each initializer must match the DefaultValue on its property, because a value equal to
    /// DefaultValue is not written and a reader rebuilds a missing field from the initializer. For
    /// example, with _music starting true, setting music to false writes field 1 as 0, while
    /// leaving it true writes nothing and the reader gets true back. If the two ever differed, a
    /// value equal to DefaultValue would come back as the initializer instead.
    /// </summary>
    private bool _music = true;
    private bool _sfx = true;
    private bool _advancedMode = false;
    private bool _energySaving = false;
    private bool _campSplitting = true;
    private bool _hideGlobalChatRooster = false;
    private bool _fyberVideoAds = true;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"music", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(true)]
    public bool music
    {
      get { return _music; }
      set { _music = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"sfx", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(true)]
    public bool sfx
    {
      get { return _sfx; }
      set { _sfx = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"advancedMode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool advancedMode
    {
      get { return _advancedMode; }
      set { _advancedMode = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"energySaving", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool energySaving
    {
      get { return _energySaving; }
      set { _energySaving = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"campSplitting", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(true)]
    public bool campSplitting
    {
      get { return _campSplitting; }
      set { _campSplitting = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"hideGlobalChatRooster", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool hideGlobalChatRooster
    {
      get { return _hideGlobalChatRooster; }
      set { _hideGlobalChatRooster = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"fyberVideoAds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(true)]
    public bool fyberVideoAds
    {
      get { return _fyberVideoAds; }
      set { _fyberVideoAds = value; }
    }
    /// <summary>
    /// Field numbers above 7, or any other this class does not declare, are kept here while reading
    /// and written back by protobuf-net. This lets such data survive an update of the settings.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
