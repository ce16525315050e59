/*
 * Bundles an optional clan record with a list of member snapshots. Each member is written as a
 * length-delimited nested message under tag 2 in list order, and a null clan under tag 1 is
 * omitted.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"FullClanSnapshotTO")]
  public class FullClanSnapshotTO : global::ProtoBuf.IExtensible
  {
    public FullClanSnapshotTO() {}
    
    private ClanTO _clan = null;
    /// <summary>
    /// The member list is readonly and never null. Reading appends to it, so decode into a fresh
    /// instance to avoid mixing in earlier members.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SnapshotTO> _member = new global::System.Collections.Generic.List<SnapshotTO>();
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"clan", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClanTO clan
    {
      get { return _clan; }
      set { _clan = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"member", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SnapshotTO> member
    {
      get { return _member; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
