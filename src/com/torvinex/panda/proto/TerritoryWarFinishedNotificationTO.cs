/*
 * Describes the end-of-territory-war notice as a protobuf-net message with nine fields. Single
 * optional parts (resource reward, clan war, top-player reward, nested results) sit in settable
 * properties, and repeated parts (reward lists, building rewards, topPlayerClides strings) sit in
 * get-only lists. The lists are created with the object and are never replaced, so readers see
 * empty lists rather than null. Fields the class does not declare are kept in the extension
 * object.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
namespace com.torvinex.panda.proto
{
  [ProtoContract(Name="TerritoryWarFinishedNotificationTO")]
  public class TerritoryWarFinishedNotificationTO : IExtensible
  {
    /// <summary>
    /// These lists are readonly and built here. When protobuf-net reads a message, it adds each
    /// repeated element to the existing list in wire order and keeps duplicates.
    /// </summary>
    private readonly List<ResourceTO> _rewards = new List<ResourceTO>();
    private readonly List<ResourceTO> _topPlayersResourceRewards = new List<ResourceTO>();
    private readonly List<BuildingRewardNotificationTO> _buildingRewards = new List<BuildingRewardNotificationTO>();
    private readonly List<BuildingRewardNotificationTO> _topPlayerBuildingRewards = new List<BuildingRewardNotificationTO>();
    private readonly List<string> _topPlayerClides = new List<string>();
    /// <summary>
    /// A null reference here means the field is absent. With DefaultValue(null), protobuf-net
    /// writes nothing for a null field. A message that lacks the field leaves it null after
    /// reading.
    /// </summary>
    private ResourceTO _resourceReward = null;
    private ClanWarTO _clanWar = null;
    private ResourceTO _topPlayersResourceReward = null;
    private TerritoryWarFinishedResultsTO _territoryWarFinishedResults = null;
    /// <summary>
    /// Holds wire fields that this class has no member for. It is created lazily through
    /// GetExtensionObject, and it lets a re-serialized message carry those fields on.
    /// </summary>
    private IExtension extensionObject;

    /// <summary>
    /// Only the tag number identifies the field on the wire. Renumbering any member breaks exchange
    /// with peers that use the current numbers.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name = "resourceReward", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ResourceTO resourceReward
    {
      get
      {
        return this._resourceReward;
      }
      set
      {
        this._resourceReward = value;
      }
    }

    [ProtoMember(2, IsRequired = false, Name = "clanWar", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ClanWarTO clanWar
    {
      get
      {
        return this._clanWar;
      }
      set
      {
        this._clanWar = value;
      }
    }

    [ProtoMember(3, IsRequired = false, Name = "topPlayersResourceReward", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public ResourceTO topPlayersResourceReward
    {
      get
      {
        return this._topPlayersResourceReward;
      }
      set
      {
        this._topPlayersResourceReward = value;
      }
    }

    /// <summary>
    /// This property has no setter, so callers fill the list with Add or Clear and cannot assign a
    /// new one.
    /// </summary>
    [ProtoMember(4, Name = "topPlayerClides", DataFormat = DataFormat.Default)]
    public List<string> topPlayerClides
    {
      get
      {
        return this._topPlayerClides;
      }
    }

    [ProtoMember(5, IsRequired = false, Name = "territoryWarFinishedResults", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public TerritoryWarFinishedResultsTO territoryWarFinishedResults
    {
      get
      {
        return this._territoryWarFinishedResults;
      }
      set
      {
        this._territoryWarFinishedResults = value;
      }
    }

    /// <summary>
    /// Tag 6 is encoded independently of resourceReward at tag 1. A message can carry either one,
    /// both or neither.
    /// </summary>
    [ProtoMember(6, Name = "rewards", DataFormat = DataFormat.Default)]
    public List<ResourceTO> rewards
    {
      get
      {
        return this._rewards;
      }
    }

    [ProtoMember(7, Name = "topPlayersResourceRewards", DataFormat = DataFormat.Default)]
    public List<ResourceTO> topPlayersResourceRewards
    {
      get
      {
        return this._topPlayersResourceRewards;
      }
    }

    [ProtoMember(8, Name = "buildingRewards", DataFormat = DataFormat.Default)]
    public List<BuildingRewardNotificationTO> buildingRewards
    {
      get
      {
        return this._buildingRewards;
      }
    }

    [ProtoMember(9, Name = "topPlayerBuildingRewards", DataFormat = DataFormat.Default)]
    public List<BuildingRewardNotificationTO> topPlayerBuildingRewards
    {
      get
      {
        return this._topPlayerBuildingRewards;
      }
    }

    /// <summary>
    /// protobuf-net calls this explicit implementation through the interface. Because the field is
    /// passed by ref, a newly created extension is stored on this instance.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
