/*
 * Holds a request message for attaching a Facebook account, read and written by protobuf-net.
 * facebookId is required wire field 1. accessToken, email and fullname are optional fields 2 to 4.
 * The class only carries data: a caller fills the properties and hands the object to the
 * serializer.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqAttachFacebook")]
  public class ReqAttachFacebook : global::ProtoBuf.IExtensible
  {
    public ReqAttachFacebook() {}
    
    /// <summary>
    /// Has no default, unlike the optional strings below, so it stays null until a caller sets it.
    /// </summary>
    private string _facebookId;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"facebookId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string facebookId
    {
      get { return _facebookId; }
      set { _facebookId = value; }
    }
    /// <summary>
    /// Each optional string starts as "" and carries DefaultValue(""), so protobuf-net leaves it
    /// off the wire while it stays empty. A reader then gets "" back, not null.
    /// </summary>
    private string _accessToken = "";
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"accessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string accessToken
    {
      get { return _accessToken; }
      set { _accessToken = value; }
    }
    private string _email = "";
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"email", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string email
    {
      get { return _email; }
      set { _email = value; }
    }
    private string _fullname = "";
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"fullname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string fullname
    {
      get { return _fullname; }
      set { _fullname = value; }
    }
    /// <summary>
    /// Created lazily through GetExtensionObject to hold fields this contract does not declare, so
    /// they survive a read-then-write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
