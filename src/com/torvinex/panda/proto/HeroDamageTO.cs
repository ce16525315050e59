/*
 * Carries a hero id string and a remaining-health integer as a protobuf-net message. Both fields
 * are optional, with declared defaults that match their initializers, so equal values are left off
 * the wire and absent ones read back as empty and zero.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"HeroDamageTO")]
  public class HeroDamageTO : global::ProtoBuf.IExtensible
  {
    public HeroDamageTO() {}
    
    private string _heroId = "";
    private int _healthRemaining = 0;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string heroId
    {
      get { return _heroId; }
      set { _heroId = value; }
    }
    /// <summary>
    /// TwosComplement encodes the value as a plain varint, so any negative value costs ten bytes on
    /// the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"healthRemaining", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int healthRemaining
    {
      get { return _healthRemaining; }
      set { _healthRemaining = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
