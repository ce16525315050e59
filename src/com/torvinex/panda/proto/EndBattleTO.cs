/*
 * Carries one required frame number, written under tag 1 even when it is 0.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"EndBattleTO")]
  public class EndBattleTO : global::ProtoBuf.IExtensible
  {
    public EndBattleTO() {}
    
    private int _frameNumber;
    /// <summary>
    /// TwosComplement gives a one-byte value for numbers 0 to 127 and 10 bytes for negatives.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"frameNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int frameNumber
    {
      get { return _frameNumber; }
      set { _frameNumber = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
