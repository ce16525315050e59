/*
 * Returns a required newNewsFeedExists flag and an optional newsFeed byte array as a protobuf-net
 * message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespGetNewsFeed")]
  public class RespGetNewsFeed : global::ProtoBuf.IExtensible
  {
    public RespGetNewsFeed() {}
    
    private bool _newNewsFeedExists;
    /// <summary>
    /// A null array matches the DefaultValue and is omitted, so a reader that receives only field 1
    /// keeps newsFeed as null; when set, the bytes are written as one length-delimited field and
    /// are not interpreted here.
    /// </summary>
    private byte[] _newsFeed = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"newNewsFeedExists", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool newNewsFeedExists
    {
      get { return _newNewsFeedExists; }
      set { _newNewsFeedExists = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"newsFeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] newsFeed
    {
      get { return _newsFeed; }
      set { _newsFeed = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
