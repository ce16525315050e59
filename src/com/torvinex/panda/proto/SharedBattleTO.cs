/*
 * Protobuf-net message describing one shared replay, with four required members (replayID,
 * senderClide, senderName, timestamp) and four optional ones that declare defaults. An optional
 * member whose value equals its DefaultValue is left off the wire. On reading, a missing optional
 * field keeps the initializer set on its backing field, which matches that default.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"SharedBattleTO")]
  public class SharedBattleTO : global::ProtoBuf.IExtensible
  {
    public SharedBattleTO() {}
    
    private string _replayID;
    private string _senderClide;
    private string _senderName;
    /// <summary>
    /// The initializers here match the DefaultValue attributes below; if one is changed without the
    /// other, an absent field reads back differently from what a writer meant by leaving it out.
    /// </summary>
    private string _message = "";
    private long _timestamp;
    private string _battleContentVersion = "";
    private long _contentTime = 0L;
    private bool _muted = false;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"replayID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string replayID
    {
      get { return _replayID; }
      set { _replayID = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"senderClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string senderClide
    {
      get { return _senderClide; }
      set { _senderClide = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"senderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string senderName
    {
      get { return _senderName; }
      set { _senderName = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    /// <summary>
    /// Required, so written even when 0; as a TwosComplement varint a negative value takes ten
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"battleContentVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string battleContentVersion
    {
      get { return _battleContentVersion; }
      set { _battleContentVersion = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"contentTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0L)]
    public long contentTime
    {
      get { return _contentTime; }
      set { _contentTime = value; }
    }
    /// <summary>
    /// Written only when true, since false is the default and is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"muted", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool muted
    {
      get { return _muted; }
      set { _muted = value; }
    }
    /// <summary>
    /// Holds fields whose tags this class does not declare, so they survive a read and rewrite; it
    /// stays null until GetExtensionObject is called with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
