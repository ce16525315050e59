/*
 * Describes one contest reward as a protobuf-net message: a required id plus optional strings and
 * ints whose names point to reward type, threshold, sprite, text keys, image, quantity and day
 * counts. ContestTemplate carries instances of it as nested entries in its rewards list. Every
 * property is a plain get/set with no checks, so any value set by the caller is serialized as
 * given. Unknown tags are kept in the extension object and written back out.
 */
using System.ComponentModel;
using ProtoBuf;

namespace com.torvinex.panda.proto{[global::ProtoBuf.ProtoContractAttribute(Name=@"ContestRewardTemplate")]
  public class ContestRewardTemplate : global::ProtoBuf.IExtensible
  {
    public ContestRewardTemplate() {}
    
    private string _id;
    /// <summary>
    /// id is required, so it is written on every serialize even when empty. It has no initializer
    /// and stays null until it is assigned or read.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _rewardType = "";
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"rewardType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string rewardType
    {
      get { return _rewardType; }
      set { _rewardType = value; }
    }
    private int _pointsThreshold = default(int);
    /// <summary>
    /// The int is written as a varint and sign-extended. A negative threshold takes ten bytes on
    /// the wire, while 0 matches the DefaultValue and is not written at all.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"pointsThreshold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int pointsThreshold
    {
      get { return _pointsThreshold; }
      set { _pointsThreshold = value; }
    }
    private string _rewardObject = "";
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"rewardObject", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string rewardObject
    {
      get { return _rewardObject; }
      set { _rewardObject = value; }
    }
    private string _contestId = "";
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"contestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string contestId
    {
      get { return _contestId; }
      set { _contestId = value; }
    }
    private string _baseSprite = "";
    /// <summary>
    /// Tag numbers, not property names, identify fields on the wire. Renaming baseSprite keeps old
    /// data readable, but changing its 7 or reusing that number for another field does not.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"baseSprite", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string baseSprite
    {
      get { return _baseSprite; }
      set { _baseSprite = value; }
    }
    private string _rewardNameKey = "";
    /// <summary>
    /// The initializer and DefaultValue must stay equal. An empty string is skipped on write and an
    /// absent field reads back as the initializer, so changing only one of them makes a round trip
    /// alter the value.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"rewardNameKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string rewardNameKey
    {
      get { return _rewardNameKey; }
      set { _rewardNameKey = value; }
    }
    private string _rewardDescKey = "";
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"rewardDescKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string rewardDescKey
    {
      get { return _rewardDescKey; }
      set { _rewardDescKey = value; }
    }
    private string _rewardImage = "";
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"rewardImage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string rewardImage
    {
      get { return _rewardImage; }
      set { _rewardImage = value; }
    }
    private int _rewardQuantity = default(int);
    /// <summary>
    /// rewardQuantity, rewardTimeDays and claimTimeExpiryDays share one rule. Each is an int varint
    /// defaulting to 0, so a stored 0 and a field that was never sent read back the same.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"rewardQuantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int rewardQuantity
    {
      get { return _rewardQuantity; }
      set { _rewardQuantity = value; }
    }
    private int _rewardTimeDays = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"rewardTimeDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int rewardTimeDays
    {
      get { return _rewardTimeDays; }
      set { _rewardTimeDays = value; }
    }
    private string _leaderboardPositionRange = "";
    /// <summary>
    /// leaderboardPositionRange is held as plain text. Nothing here parses or checks it, so
    /// whatever format it holds passes through unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"leaderboardPositionRange", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string leaderboardPositionRange
    {
      get { return _leaderboardPositionRange; }
      set { _leaderboardPositionRange = value; }
    }
    private int _claimTimeExpiryDays = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name=@"claimTimeExpiryDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int claimTimeExpiryDays
    {
      get { return _claimTimeExpiryDays; }
      set { _claimTimeExpiryDays = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Backs IExtensible. Extensible.GetExtensionObject returns the stored extension. When
    /// createIfMissing is true and none exists yet, it creates one and stores it through the ref.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
