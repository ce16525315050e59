/*
 * Response message for clan creation: an optional ClanTO plus two optional flags, hasExisting and
 * hasInappropriateName.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespCreateClan")]
  public class RespCreateClan : global::ProtoBuf.IExtensible
  {
    public RespCreateClan() {}
    
    /// <summary>
    /// Null when the payload has no field 1, so callers must check it before use; the two flags
    /// below are then the only other information.
    /// </summary>
    private global::com.torvinex.panda.proto.ClanTO _clan = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"clan", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::com.torvinex.panda.proto.ClanTO clan
    {
      get { return _clan; }
      set { _clan = value; }
    }
    /// <summary>
    /// False is the default and is not written, so only a true value goes on the wire. A reader
    /// that sees no field 2 gets false.
    /// </summary>
    private bool _hasExisting = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"hasExisting", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool hasExisting
    {
      get { return _hasExisting; }
      set { _hasExisting = value; }
    }
    /// <summary>
    /// Follows the same rule: written only when true, and read as false when absent.
    /// </summary>
    private bool _hasInappropriateName = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"hasInappropriateName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool hasInappropriateName
    {
      get { return _hasInappropriateName; }
      set { _hasInappropriateName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
