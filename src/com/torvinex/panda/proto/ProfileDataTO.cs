/*
 * Holds a bundle of per-profile data that protobuf-net reads and writes by wire number. It has one
 * optional settings message at field 1 and seven repeated members at fields 31 and 51 through 56.
 * Two of those lists hold strings, one holds longs, and the rest hold nested messages. Field
 * numbers the class does not declare are kept through the IExtensible hook and written back out,
 * so a read-then-write round trip does not drop them.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"ProfileDataTO")]
  public class ProfileDataTO : global::ProtoBuf.IExtensible
  {
    public ProfileDataTO() {}
    
    /// <summary>
    /// Null means there are no settings. DefaultValue(null) and protobuf-net's rule of never
    /// writing null both leave field 1 out, and a message without field 1 leaves this null on read.
    /// </summary>
    private ProfileSettingsTO _settings = null;
    /// <summary>
    /// Each list is created with the object and exposed only through a getter, so it is never null
    /// and cannot be replaced. protobuf-net fills a list by adding each element it reads, so
    /// reading into an instance that already holds items appends to them rather than replacing
    /// them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _rewardTokenIds = new global::System.Collections.Generic.List<string>();
    private readonly global::System.Collections.Generic.List<StarterPackDetailsTO> _starterPacks = new global::System.Collections.Generic.List<StarterPackDetailsTO>();
    private readonly global::System.Collections.Generic.List<SessionTO> _latestSessions = new global::System.Collections.Generic.List<SessionTO>();
    private readonly global::System.Collections.Generic.List<string> _badgeIds = new global::System.Collections.Generic.List<string>();
    private readonly global::System.Collections.Generic.List<GachaClaimTimeTO> _gachaClaimTimes = new global::System.Collections.Generic.List<GachaClaimTimeTO>();
    private readonly global::System.Collections.Generic.List<string> _claimedGachaRewardIds = new global::System.Collections.Generic.List<string>();
    /// <summary>
    /// The list is not packed, so each long is written with its own tag 56 as a plain varint, and a
    /// negative value costs ten bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _videoGachaClaimTimes = new global::System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProfileSettingsTO settings
    {
      get { return _settings; }
      set { _settings = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(31, Name=@"rewardTokenIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> rewardTokenIds
    {
      get { return _rewardTokenIds; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(51, Name=@"starterPacks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<StarterPackDetailsTO> starterPacks
    {
      get { return _starterPacks; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(52, Name=@"latestSessions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SessionTO> latestSessions
    {
      get { return _latestSessions; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(53, Name=@"badgeIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> badgeIds
    {
      get { return _badgeIds; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(54, Name=@"gachaClaimTimes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GachaClaimTimeTO> gachaClaimTimes
    {
      get { return _gachaClaimTimes; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(55, Name=@"claimedGachaRewardIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> claimedGachaRewardIds
    {
      get { return _claimedGachaRewardIds; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(56, Name=@"videoGachaClaimTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> videoGachaClaimTimes
    {
      get { return _videoGachaClaimTimes; }
    }
    /// <summary>
    /// Stays null until protobuf-net meets an undeclared field number or asks with createIfMissing
    /// set. GetExtensionObject then creates it once and reuses it afterwards.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
