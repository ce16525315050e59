/*
 * Carries three optional strings in fields 1 to 3 of a protobuf-net message, each starting as and
 * defaulting to the empty string.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqPlaceWarWeapon")]
  public class ReqPlaceWarWeapon : global::ProtoBuf.IExtensible
  {
    public ReqPlaceWarWeapon() {}
    
    /// <summary>
    /// Because the initializer and DefaultValue agree, any of the three left empty is not written;
    /// for example, an instance with only weaponId set serializes just field 1, and a reader fills
    /// the other two with "" from their initializers rather than leaving them null.
    /// </summary>
    private string _weaponId = "";
    private string _territoryNodeId = "";
    private string _territoryWarId = "";
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"weaponId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string weaponId
    {
      get { return _weaponId; }
      set { _weaponId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"territoryNodeId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string territoryNodeId
    {
      get { return _territoryNodeId; }
      set { _territoryNodeId = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"territoryWarId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string territoryWarId
    {
      get { return _territoryWarId; }
      set { _territoryWarId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
