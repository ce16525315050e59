/*
 * Aggregates a player's state as a protobuf-net message made of nested sub-messages and repeated
 * lists, under tags 1 to 16 with no gaps. Every single nested object defaults to null and is
 * omitted when null. Every list is readonly, created with the object and filled by appending
 * during deserialization. battleSession holds a PlayerRivalTO, which can itself hold a
 * PlayerStateTO, so the two types nest recursively; PlayerStateTOList wraps several of these for
 * transfer as one message.
 */
namespace com.torvinex.panda.proto
{
  [global::ProtoBuf.ProtoContractAttribute(Name=@"PlayerStateTO")]
  public class PlayerStateTO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// protobuf-net creates instances through this parameterless constructor before filling fields,
    /// so the field initializers decide the value of any tag that is absent.
    /// </summary>
    public PlayerStateTO() {}
    
    /// <summary>
    /// Nested messages start as null, so reading a message that lacks a tag leaves the matching
    /// property null. A reader can therefore see null for any of them even after a successful read.
    /// </summary>
    private ProfileTO _profile = null;
    private WorldTO _world = null;
    /// <summary>
    /// Each list is allocated here and the field is readonly, so the property never returns null.
    /// An empty list writes nothing and reads back empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<TroopTO> _troops = new global::System.Collections.Generic.List<TroopTO>();
    private readonly global::System.Collections.Generic.List<HeroTO> _heroes = new global::System.Collections.Generic.List<HeroTO>();
    private ProfileDataTO _profileData = null;
    private readonly global::System.Collections.Generic.List<TroopDonationTO> _donatedTroops = new global::System.Collections.Generic.List<TroopDonationTO>();
    private ClanTO _clan = null;
    private ClanWarTO _clanWar = null;
    private TerritoryWarTO _territoryWarTO = null;
    private readonly global::System.Collections.Generic.List<NodeProgressTO> _nodeProgress = new global::System.Collections.Generic.List<NodeProgressTO>();
    private readonly global::System.Collections.Generic.List<PersonalPerkTO> _personalPerks = new global::System.Collections.Generic.List<PersonalPerkTO>();
    private readonly global::System.Collections.Generic.List<HeroBattleAvailabilityTO> _heroBattleAvailabilities = new global::System.Collections.Generic.List<HeroBattleAvailabilityTO>();
    private readonly global::System.Collections.Generic.List<BattleResultTO> _battleResults = new global::System.Collections.Generic.List<BattleResultTO>();
    private readonly global::System.Collections.Generic.List<ContestResultTO> _contestResults = new global::System.Collections.Generic.List<ContestResultTO>();
    private PlayerTournamentTO _playerTournamentTO = null;
    /// <summary>
    /// Holds a PlayerRivalTO, whose own playerState can hold another PlayerStateTO. Each level is
    /// serialized as a separate length-prefixed sub-message, so the depth on the wire follows the
    /// depth of the object tree.
    /// </summary>
    private PlayerRivalTO _battleSession = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"profile", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProfileTO profile
    {
      get { return _profile; }
      set { _profile = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"world", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public WorldTO world
    {
      get { return _world; }
      set { _world = value; }
    }
    /// <summary>
    /// This is a repeated field, so each TroopTO is written as its own tag-3 entry: a list of 3
    /// troops produces three tag-3 records, in list order.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"troops", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TroopTO> troops
    {
      get { return _troops; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"heroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroTO> heroes
    {
      get { return _heroes; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"profileData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ProfileDataTO profileData
    {
      get { return _profileData; }
      set { _profileData = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"donatedTroops", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<TroopDonationTO> donatedTroops
    {
      get { return _donatedTroops; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"clan", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClanTO clan
    {
      get { return _clan; }
      set { _clan = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"clanWar", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ClanWarTO clanWar
    {
      get { return _clanWar; }
      set { _clanWar = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"territoryWarTO", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public TerritoryWarTO territoryWarTO
    {
      get { return _territoryWarTO; }
      set { _territoryWarTO = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(10, Name=@"nodeProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NodeProgressTO> nodeProgress
    {
      get { return _nodeProgress; }
    }
    /// <summary>
    /// PlayerRivalTO also has a personalPerks list, under tag 16. Here it uses tag 11, and tags are
    /// scoped to each message type, so the two do not conflict.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(11, Name=@"personalPerks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PersonalPerkTO> personalPerks
    {
      get { return _personalPerks; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(12, Name=@"heroBattleAvailabilities", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<HeroBattleAvailabilityTO> heroBattleAvailabilities
    {
      get { return _heroBattleAvailabilities; }
    }
    /// <summary>
    /// Deserialization appends to the existing list, so merging a second message into the same
    /// instance adds its battle results after those already present.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(13, Name=@"battleResults", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleResultTO> battleResults
    {
      get { return _battleResults; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(14, Name=@"contestResults", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ContestResultTO> contestResults
    {
      get { return _contestResults; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name=@"playerTournamentTO", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlayerTournamentTO playerTournamentTO
    {
      get { return _playerTournamentTO; }
      set { _playerTournamentTO = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"battleSession", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlayerRivalTO battleSession
    {
      get { return _battleSession; }
      set { _battleSession = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Unknown fields, such as any with tags above 16, are stored here so that re-serializing does
    /// not drop them.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
