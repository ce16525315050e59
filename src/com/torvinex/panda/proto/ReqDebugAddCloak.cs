/*
 * Carries two identifier strings and a signed 64-bit expiry as a protobuf-net message. The
 * serializer maps each property to the field number in its ProtoMember attribute, and any unknown
 * field read off the wire is kept in extensionObject so it is written back out.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqDebugAddCloak")]
  public class ReqDebugAddCloak : global::ProtoBuf.IExtensible
  {
    public ReqDebugAddCloak() {}
    
    private string _clide;
    private string _cloakByClide;
    private long _expiry;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"cloakByClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string cloakByClide
    {
      get { return _cloakByClide; }
      set { _cloakByClide = value; }
    }
    /// <summary>
    /// All three members are required, so expiry is written even when it is 0; TwosComplement makes
    /// it a plain varint, and a negative expiry takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"expiry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long expiry
    {
      get { return _expiry; }
      set { _expiry = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
