/*
 * Holds a profile summary. clide and trophy are required and written every time, while
 * lastActiveNodeId, level and clanName are optional and omitted when they equal their defaults of
 * "" and 0.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"FriendProfileTO")]
  public class FriendProfileTO : global::ProtoBuf.IExtensible
  {
    public FriendProfileTO() {}
    
    /// <summary>
    /// No initializer, so this is null until assigned or read; _trophy likewise starts at the int
    /// default 0.
    /// </summary>
    private string _clide;
    private int _trophy;
    private string _lastActiveNodeId = "";
    private int _level = 0;
    private string _clanName = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    /// <summary>
    /// A required varint: 0 is still written, as key 0x10 and 0x00, and a negative value would take
    /// ten value bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"trophy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int trophy
    {
      get { return _trophy; }
      set { _trophy = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"lastActiveNodeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string lastActiveNodeId
    {
      get { return _lastActiveNodeId; }
      set { _lastActiveNodeId = value; }
    }
    /// <summary>
    /// Unlike trophy, a level of 0 is the skipped default, so an unset level and a level of 0 read
    /// back identically.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"clanName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clanName
    {
      get { return _clanName; }
      set { _clanName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
