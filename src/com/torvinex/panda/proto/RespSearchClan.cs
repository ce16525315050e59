/*
 * Response message for a clan search: a repeated list of ClanTO in field 1 and an optional
 * unavailable flag in field 2.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"RespSearchClan")]
  public class RespSearchClan : global::ProtoBuf.IExtensible
  {
    public RespSearchClan() {}
    
    /// <summary>
    /// Never null. An empty result sends no field 1 and reads back as an empty list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::com.torvinex.panda.proto.ClanTO> _clans = new global::System.Collections.Generic.List<global::com.torvinex.panda.proto.ClanTO>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"clans", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::com.torvinex.panda.proto.ClanTO> clans
    {
      get { return _clans; }
    }
  
    /// <summary>
    /// False by default and written only when true. A payload with unavailable false reads the same
    /// as one with no field 2.
    /// </summary>
    private bool _unavailable = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"unavailable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool unavailable
    {
      get { return _unavailable; }
      set { _unavailable = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
