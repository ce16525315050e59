/*
 * Wraps a list of ProfileTO records so they travel as one protobuf message. Each profile is
 * written as a length-delimited entry under field 1.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ProfileTOList")]
  public class ProfileTOList : global::ProtoBuf.IExtensible
  {
    public ProfileTOList() {}
    
    /// <summary>
    /// Never null and has no setter; an empty list writes nothing, and reading into an existing
    /// instance appends to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ProfileTO> _profiles = new global::System.Collections.Generic.List<ProfileTO>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"profiles", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ProfileTO> profiles
    {
      get { return _profiles; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
