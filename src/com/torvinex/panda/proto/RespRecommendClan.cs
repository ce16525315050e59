/*
 * Response message with two repeated lists of ClanTO: clans in field 1 and promotedClans in field
 * 2.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespRecommendClan")]
  public class RespRecommendClan : global::ProtoBuf.IExtensible
  {
    public RespRecommendClan() {}
    
    /// <summary>
    /// Both lists start empty and cannot be replaced, so a reader gets empty lists, not null, when
    /// a field is absent.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::com.torvinex.panda.proto.ClanTO> _clans = new global::System.Collections.Generic.List<global::com.torvinex.panda.proto.ClanTO>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"clans", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::com.torvinex.panda.proto.ClanTO> clans
    {
      get { return _clans; }
    }
  
    /// <summary>
    /// Sent separately from clans on the wire, so the same ClanTO may appear in both lists; nothing
    /// here removes duplicates.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::com.torvinex.panda.proto.ClanTO> _promotedClans = new global::System.Collections.Generic.List<global::com.torvinex.panda.proto.ClanTO>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"promotedClans", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::com.torvinex.panda.proto.ClanTO> promotedClans
    {
      get { return _promotedClans; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
