/*
 * Protobuf-net message wrapping a repeated list of SessionTO entries under field 1.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"SessionListTO")]
  public class SessionListTO : global::ProtoBuf.IExtensible
  {
    public SessionListTO() {}
    
    /// <summary>
    /// Readonly and created here, so the list is never null; protobuf-net fills it by adding to it,
    /// and an empty list puts nothing on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SessionTO> _sessions = new global::System.Collections.Generic.List<SessionTO>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"sessions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SessionTO> sessions
    {
      get { return _sessions; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
