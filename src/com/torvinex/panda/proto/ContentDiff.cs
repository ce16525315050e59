/*
 * Holds one keyed change entry as a protobuf-net message: two long times, a required group string,
 * and optional reference, key, value, tags and id strings. Each property is a plain get/set over a
 * backing field. The serializer reads and writes these properties by tag number. Fields with tags
 * the class does not declare are kept in the extension object, so they survive a read-then-write.
 */
using System.ComponentModel;
using ProtoBuf;

namespace com.torvinex.panda.proto{[global::ProtoBuf.ProtoContractAttribute(Name=@"ContentDiff")]
  public class ContentDiff : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Deserialization builds instances through this constructor by default, so the field
    /// initializers below decide what an absent field reads back as.
    /// </summary>
    public ContentDiff() {}
    
    private long _startTime = default(long);
    /// <summary>
    /// TwosComplement writes a plain varint, so a startTime of 300 costs two bytes and -1 costs
    /// ten. A value of 0 equals the DefaultValue and is left off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long startTime
    {
      get { return _startTime; }
      set { _startTime = value; }
    }
    private long _endTime = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long endTime
    {
      get { return _endTime; }
      set { _endTime = value; }
    }
    private string _group;
    /// <summary>
    /// group is required and has no initializer. It starts null, and unlike the optional strings it
    /// is written on every serialize, even when empty.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"group", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string group
    {
      get { return _group; }
      set { _group = value; }
    }
    private string _refId = "";
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"refId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string refId
    {
      get { return _refId; }
      set { _refId = value; }
    }
    private string _key = "";
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string key
    {
      get { return _key; }
      set { _key = value; }
    }
    private string _value = "";
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string value
    {
      get { return _value; }
      set { _value = value; }
    }
    private string _tags = "";
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"tags", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string tags
    {
      get { return _tags; }
      set { _tags = value; }
    }
    private string _id = "";
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
