/*
 * Records six int counters in before-and-after pairs, one pair each for diamonds, available skill
 * points and spent skill points, as a protobuf message at fields 1 through 6. The class only
 * stores the values. It does not compute either side or check that the pairs are consistent.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ReqClearPersonalPerks")]
  public class ReqClearPersonalPerks : global::ProtoBuf.IExtensible
  {
    public ReqClearPersonalPerks() {}
    
    /// <summary>
    /// Each member starts at 0 and has DefaultValue(0), so zeros are left off the wire. For
    /// example, with diamondsBefore 50 and diamondsAfter 0, only field 1 is written and the reader
    /// rebuilds diamondsAfter as 0 from its initializer. A reader therefore cannot tell a stored
    /// zero from a member that was never set.
    /// </summary>
    private int _diamondsBefore = 0;
    private int _diamondsAfter = 0;
    private int _skillPointsAvailableBefore = 0;
    private int _skillPointsAvailableAfter = 0;
    private int _skillPointsSpentBefore = 0;
    private int _skillPointsSpentAfter = 0;
    /// <summary>
    /// Values are TwosComplement varints, so a negative value in any member still round-trips but
    /// takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"diamondsBefore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int diamondsBefore
    {
      get { return _diamondsBefore; }
      set { _diamondsBefore = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"diamondsAfter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int diamondsAfter
    {
      get { return _diamondsAfter; }
      set { _diamondsAfter = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"skillPointsAvailableBefore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int skillPointsAvailableBefore
    {
      get { return _skillPointsAvailableBefore; }
      set { _skillPointsAvailableBefore = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"skillPointsAvailableAfter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int skillPointsAvailableAfter
    {
      get { return _skillPointsAvailableAfter; }
      set { _skillPointsAvailableAfter = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"skillPointsSpentBefore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int skillPointsSpentBefore
    {
      get { return _skillPointsSpentBefore; }
      set { _skillPointsSpentBefore = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"skillPointsSpentAfter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(0)]
    public int skillPointsSpentAfter
    {
      get { return _skillPointsSpentAfter; }
      set { _skillPointsSpentAfter = value; }
    }
    /// <summary>
    /// Undeclared field numbers read from a message are kept here and written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
