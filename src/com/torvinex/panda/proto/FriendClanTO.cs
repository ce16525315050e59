/*
 * Carries an optional clan record and a list of identifier strings, under tags 7 and 5. The list
 * always exists and is appended to when read. The clan starts null, and a null clan is left out of
 * the output.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"FriendClanTO")]
  public class FriendClanTO : global::ProtoBuf.IExtensible
  {
    public FriendClanTO() {}
    
    private readonly global::System.Collections.Generic.List<string> _friendClides = new global::System.Collections.Generic.List<string>();
    private ClanTO _clan = null;
    /// <summary>
    /// Entries are written one per field-5 record in list order, and duplicates are kept exactly as
    /// given.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"friendClides", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> friendClides
    {
      get { return _friendClides; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"clan", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClanTO clan
    {
      get { return _clan; }
      set { _clan = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
