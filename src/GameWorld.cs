/*
 * Holds one player's tile world for a given mode and routes its entities' damage and destroy
 * events back here for battle scoring. PopulateFromTransferObject rebuilds the world from a player
 * state in order: profile, buildings, visual troops, villagers, then stored resources.
 * PopulateToTransferObject writes the profile and buildings back out. For a battle, StartPreBattle
 * then StartBattle snapshot defence health and available score and allocate the stolen-resource
 * tables that the damage and destroy handlers fill, and the percentage getters read those totals.
 * Update ticks the tile map unless paused, and most other methods forward edit-mode and lookup
 * calls to the tile map, with fixed fallbacks when it is null.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;



using System.Runtime.Serialization.Formatters.Binary;

public class GameWorld
{
	public delegate void EntityChangeCallback(TileEntity entity);

	public readonly WorldSetup Setup;
	
	/// <summary>
	/// Invoked from OnEntityDestroyed for every destroyed entity, whatever its owner, after any
	/// score and resource bookkeeping for that entity.
	/// </summary>
	public EntityChangeCallback onAnyEntityDestroyed;

	/// <summary>
	/// Defers insertion to the tile map's add queue but hooks the damage and destroy handlers at
	/// once, so events raised before the queued add is processed still reach this world.
	/// </summary>
	public void QueueForAdd(TileEntity entity)
	{
		tilemap.QueueForAdd(entity);
		entity.onDamage += OnEntityDamaged;
		entity.onDestroy += OnEntityDestroyed;
	}
	
	public void AddEntity(TileEntity entity)
	{
		// Only defence buildings that occupy tiles are checked for overlap. Units, decorations
		// without footprint and attacker entities are added where they stand.
		if (entity.owner == OwnerType.Owner_Defence && entity.template is BuildingTemplate && entity.TakesUpSpace())
		{
			// Move invalid buildings to a free position on load
			TilePosition newPosition = EntityPlacementHelper.FindFreeTilePosition(entity.template, entity.GetTilePos(), tilemap, OwnerType.Owner_Defence);
			if (newPosition != entity.GetTilePos())
			{
				Logger.WarnCh("gamelogic", ErrorCode.GAMELOGIC_ERROR, "Entity " + entity + " was in an invalid position on load, moved to " + newPosition);
				entity.SetTilePosition(newPosition, true);
			}
		}
		// Force-add skips the add queue, so the entity is on the map as soon as this returns. Each
		// call subscribes the handlers again, so adding the same entity twice counts its damage
		// twice.
		tilemap.ForceAddEntity(entity);
		entity.onDamage += OnEntityDamaged;
		entity.onDestroy += OnEntityDestroyed;
	}

	TileMap _tilemap;


	public string battleDebugInfo = string.Empty;

	/// <summary>
	/// Troop types SpawnGhost picks from at random. Each is looked up at level 1, and a type with
	/// no config entry spawns nothing.
	/// </summary>
	string[] ghostTypes = { "swordsman", "ninja", "archer", "oni", "jadelion", "master", "ramcrew", "mongol", "assassin" };

	public TileWorldMode mode
	{
		get {
			return Setup.Mode;
		}
	}

	public TilePosition size
	{
		get {
			return Setup.Size;
		}
	}

	/// <summary>
	/// The tile map is built here, after Setup is assigned, because Setup supplies the mode and
	/// size the tile map is built for.
	/// </summary>
	public GameWorld(WorldSetup setup)
	{
		Setup = setup;
		InstantiateTilemap();
	}

	private void InstantiateTilemap()
	{
		_tilemap = new TileMap(this);
		_tilemap.Init();
	}

	public TileMap tilemap {
		get{
			return _tilemap;
		}
		set {
			_tilemap = value;
		}
	}

	public float startingDefenceHealth = 0;
	public float defenceDamageDone = 0;
	public float availableScore = 0;
	public float scoreDone = 0;

	public UserProfile ownersProfile;

	/// <summary>
	/// Indexed by the integer value of ResourceTypes, 0 to 4. Each dictionary maps a building's
	/// entity id to the total amount taken from it. Stays null until StartBattle allocates it.
	/// </summary>
	public Dictionary<int, int>[] resourcesStolenByBuilding; // int of EntityId, int of amount.

	public bool defenceTroopsWereUsed = false;
	public UserProfile attackerProfile;
	public string forcedCollectionId;
	public string forcedTerritoryNodeId; // missions and territories have specific terrifory node ids

	// a missions nodes may change from play to play and we wish to have something stored that is shared across the serialization boundry
	// this is specifically used to determined if enemy variants can spawn or not
	public BattleNode battleNode;

	public float honourGain;
	public float honourLoss;
	public int warPointsGain;
	public int warPointsBonus;
	public int warPointsLoss;
	public int attackerMaximumSkillXpGain;

	public bool validation;
	public bool justUpgradedCanvasSize = false;

	bool paused = false;

	public bool battleStarted = false;

	private List<com.torvinex.panda.proto.HeroBattleAvailabilityTO> heroBattleAvailabilities;

	public bool haveHealedAllBuildings = false;
	
	public bool replayIsShareable = false;
	
	public bool isRecoveryReplay = false; // flag to detect if we need to grant resources before simulate

	public bool returnToCanvas = false;	//A flag used to determine  after we play a replay whether to return to a 'full screen' world, or return straight back to canvas (like when using a challenge notification)
	public bool ghost = false;
	TileEntity ghostEntity;
	
	
	/// <summary>
	/// HealUp returns true while a building still needs more healing. Once one pass finds no
	/// building needing it, the flag latches and later frames skip the scan until something clears
	/// haveHealedAllBuildings.
	/// </summary>
	void HealUpAllBuildings(float timeDelta)
	{
		if (haveHealedAllBuildings)
		{
			return;
		}

		bool needsFilling = false;
		
		tilemap.ForEachEntity((entity) =>
		{
			if (entity.IsBuildingType)
			{
				needsFilling |= entity.HealUp(timeDelta);
			}
		});

		haveHealedAllBuildings = !needsFilling;
	}
	
	public void Update (float timeDelta)
	{
		// While paused nothing advances: no healing and no tile map update.
		if (!paused)
		{
			if ( mode == TileWorldMode.Canvas )
			{
				HealUpAllBuildings(timeDelta);
			}
			
			tilemap.Update(timeDelta);

		}

	}


	public void PreBattleUpdate(float timeDelta)
	{
		tilemap.PreBattleUpdate(timeDelta);
	}

	static TileMapEntityHandler storeWalkableCosts, restoreWalkableCosts;

	/// <summary>
	/// The profile is populated first because the troop and villager steps below read
	/// ownersProfile. Hero availabilities are appended to whatever list already exists, so they are
	/// not cleared between calls.
	/// </summary>
	public void PopulateFromTransferObject(PlayerStateTO playerState, bool snapshot = false)
	{
		ownersProfile = new UserProfile();
		ownersProfile.PopulateFromTransferObject(playerState, snapshot);
		ownersProfile.world = this;

		if( heroBattleAvailabilities == null )
		{
			heroBattleAvailabilities = new List<HeroBattleAvailabilityTO>();
		}

		heroBattleAvailabilities.AddRange(playerState.heroBattleAvailabilities);

		for (int i = 0; i < playerState.world.buildings.Count; i++)
		{
			BuildingTO building = playerState.world.buildings[i];
			// Buildings flagged with a missing template, or whose template lookup returns null,
			// are dropped silently and will not be written back by PopulateToTransferObject.
			if (!building.missingTemplate)
			{
				BuildingTemplate template = GameManager.instance.gameConfig.getBuildingTemplate(building.refID, true);
				EntityVariationTemplateWrapper variation = GameManager.instance.gameConfig.GetBuildingVariation(building.activeVariantId);
				if (template != null)
				{
					TileEntity entity = template.createEntity(OwnerType.Owner_Defence, variation, false);
					entity.parentTileMap = tilemap;
					entity.PopulateFromTransferObject(building, snapshot);
					AddEntity(entity);
					// Runs once per loaded building, so the troop cap is recalculated and the
					// profile notified as each building lands.
					FinishBuildOrUpgrade(entity);
				}
			}
		}

		if (mode == TileWorldMode.Canvas || mode == TileWorldMode.Visiting)
		{
			// Don't spawn defense troops in battle mode
			PopulateVisualTroops();
            ownersProfile.EnsureVisualDonatedTroopParity();
        }

		// Villagers come after the buildings because they spawn at, and walk to, the buildings
		// already on the map.
		PopulateVillagers();

		// Resources are spread over storages only after every building is added, since the
		// storages must already be on the tile map. Each type is cleared first so the stored
		// amount replaces rather than adds to any existing contents.
		foreach (ResourceTO r in playerState.profile.resources)
		{
			ResourceTypes resType = ResourceTypesUtil.ResourceFromString(r.resourceType.ToString());
			tilemap.ClearResource(resType);
			tilemap.DistributeResourceAmongStorages(resType, r.amount);
		}
	}

	/// <summary>
	/// Villagers appear only in a world not tied to a battle node and not while the editor mode
	/// flag is set.
	/// </summary>
	bool ShouldHaveVillagers()
	{
		return battleNode == null && !GameManager.instance.editorMode;
	}

	public void PopulateVillagers()
	{
		if( !ShouldHaveVillagers() )
		{
			return;
		}
		
		List<TileEntity> buildings = tilemap.GetAllProperBuildings();
		int baseNumVillagers = GameManager.instance.gameConfig.globalSettings.baseNumVillagers;
		int buildingsPerVillager = GameManager.instance.gameConfig.globalSettings.buildingsPerVillager;
		// Integer division: with base 3, one villager per 4 buildings and 10 buildings, 3 + 10/4 =
		// 3 + 2 = 5 villagers. A setting of 0 turns off the per-building share instead of dividing
		// by zero.
		int numVillagers = baseNumVillagers + (buildingsPerVillager != 0 ? buildings.Count/buildingsPerVillager : 0);
		
		
		for (int i = 0; i < numVillagers; i++)
		{
			TroopTemplate villagerTemplate = GameManager.instance.gameConfig.FindTroopByTypeAndLevel("villager", NonBattleRandomGenerator.GetInstance().Range(1, 3));
			// With no buildings, no villager has a home tile to start on, so none are spawned.
			if (villagerTemplate != null && buildings.Count > 0)
			{
				int randomIndex = NonBattleRandomGenerator.GetInstance().Range(0, buildings.Count-1);
				TileEntity building = buildings[randomIndex];
				if (building != null)
				{
					TileEntity villager = villagerTemplate.createEntity(OwnerType.Owner_Defence, this.mode);
					villager.SetInitialTilePosition(tilemap, building.GetTilePos());
					AddEntity(villager);	
				}
			}
		}
		
		//send villagers to buildings under construction:
		for (int i = 0; i < buildings.Count; i++)
		{
			TileEntity building = buildings[i];
			StructureTileEntityComponent structureComponent = building.FindComponentType<StructureTileEntityComponent>();
			if (structureComponent != null)
			{
				// Every building that is upgrading, being built or having an obstacle removed gets
				// a villager sent to it. Each such building asks the tile map separately.
				if (structureComponent.IsUpgrading || structureComponent.isBeingConstructed || structureComponent.IsRemovingObstacle)
				{
					tilemap.SendVillagerToEntityUnderConstruction(building);
				}
			}

		}
	}

	public void PopulateVisualTroops()
	{
		Dictionary<string, OwnedTroop> ownedTroops = ownersProfile.GetOwnedTroops();
		foreach (OwnedTroop ownedTroop in ownedTroops.Values)
		{	
			
			string troopType = ownedTroop.GetTroopType();
			// Troops are shown at the owner's current upgrade level for that type, not the level
			// stored with the owned troop.
			int sourceLevel = ownersProfile.GetTroopTypeUpgradeLevel(troopType);	
			TroopTemplate template = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(troopType, sourceLevel);
			EntityVariationTemplateWrapper variation = ownedTroop.GetActiveVariation();
	
			// Spells and fake spells have no walking canvas body, so they are skipped.
			if (!TroopTemplate.IsSpellOrFakeSpell(template))
			{
				for (int i = 0; i < ownedTroop.GetCount(); i++)	
				{
					List<TileEntity> newTiles = SpawnCanvasTroop( template, variation);
					for( int n = 0; n < newTiles.Count; n++ )
					{
						TileEntity troop = newTiles[n];
						AddEntity(troop);
						
						CanvasTroopTroopComponent ctcompany = troop.FindComponentType<CanvasTroopTroopComponent>();						
						if (ctcompany != null)
						{
							ctcompany.GetNewTarget();
							// The target position is truncated to whole tiles, so a target of
							// (3.7, 5.2) places the troop on tile (3, 5).
							troop.SetTilePosition( new TilePosition( (int)ctcompany.targetPos.x, (int)ctcompany.targetPos.y), false );
						}						
					}
				}	
			}		
		}
	}

	/// <summary>
	/// Spawns the given building's configured bonus troops on the canvas or while visiting, unless
	/// the building carries the tag that hides them.
	/// </summary>
	public void PopulateBonusTroops( BuildingTemplate temp )
	{
		if (mode == TileWorldMode.Canvas || mode == TileWorldMode.Visiting)
		{
			if( temp != null && !temp.HasTag(EntityTemplateTags.dontShowBonusTroopOnCanvas ) )
			{
				TroopTemplate template = GameManager.instance.gameConfig.getTroopTemplate(temp.bonusTroopId, true);
				if( template != null )
				{
					int bonusTroopCount = temp.bonusTroopCount;
					for( int i = 0; i < bonusTroopCount; i++ )
					{
						List<TileEntity> newTiles = SpawnCanvasTroop( template );
						for( int n = 0; n < newTiles.Count; n++ )
						{
							TileEntity troop = newTiles[n];
							AddEntity(troop);
							
							CanvasTroopTroopComponent ctcompany = troop.FindComponentType<CanvasTroopTroopComponent>();

							if (ctcompany != null)
							{
								// Marking the troop as a bonus troop comes before GetNewTarget so
								// the chosen target already reflects bonus-troop behaviour.
								ctcompany.SetAsBonusTroop();
								ctcompany.GetNewTarget();
								troop.SetTilePosition( new TilePosition( (int)ctcompany.targetPos.x, (int)ctcompany.targetPos.y), false );
							}
						}
					}
				}
			}
		}
	}

	public void PopulateToTransferObject(PlayerStateTO playerState)
	{
		// Fresh profile and world objects replace any existing ones, so only what this call writes
		// ends up in them.
		playerState.profile = new ProfileTO();
		playerState.world = new WorldTO();
		ownersProfile.PopulateToTransferObject(playerState);
		
		if( heroBattleAvailabilities != null )
		{
			playerState.heroBattleAvailabilities.AddRange(heroBattleAvailabilities);
		}

		TileMapEntityHandler handler = (entity) =>
		{
			// Only building entities are saved. A building already queued for removal is left out
			// so it does not come back on the next load.
			if (entity.template is BuildingTemplate && !tilemap.IsEntityQueuedForRemoval(entity))
			{
				BuildingTO building = new BuildingTO();
				entity.PopulateToTransferObject(building);
				playerState.world.buildings.Add(building);
			}
		};

		tilemap.ForEachEntity(handler);
	}

	public void CalculateStealableAmounts(bool pve)
	{
		tilemap.ForEachEntity((entity) =>
		{
			entity.CalculateStealableResources(pve);
		});
	}

	public void StartPreBattle()
	{

		// Only when the node's variants actually changed the world is the walk cost map rebuilt,
		// before the tile map and the entities run their own pre-battle setup.
		if(battleNode != null && battleNode.ApplyVariantsToWorld(tilemap))
		{
			tilemap.ReGenerateWalkCostMap(10,true); // do during pre-battle setup
		}
	
	
		tilemap.StartPreBattle();

		tilemap.ForEachEntity((entity) =>
		{
			entity.StartPreBattle();
		});
	}

	public void StartBattle()
	{
		// These two snapshots are the denominators used by GetDamagePercentage and
		// GetScorePercentage.
		startingDefenceHealth = tilemap.GetSumOfHealthForOwner(OwnerType.Owner_Defence);
		availableScore = tilemap.GetTotalAvailableScore();

		// One dictionary per resource type 0 to 4. The damage handler indexes this array with no
		// null check, so StartBattle has to run before any defence building takes damage.
		resourcesStolenByBuilding = new Dictionary<int, int>[5];
		for( int resource = 0; resource < 5; resource++ )
		{
			resourcesStolenByBuilding[resource] = new Dictionary<int, int>();
		}

		defenceTroopsWereUsed = false;
		tilemap.ForEachEntity((entity) =>
		{
			entity.StartBattle();
		});

		battleStarted = true;
	}
	
	public void EndBattle()
	{
		tilemap.StopAllUnits();
	}

	public void OnEntityDamaged(TileEntity entity, float damage, DamageFlags damageFlags, TileEntity attacker)
	{
		if (entity.owner == OwnerType.Owner_Defence && entity.template is BuildingTemplate)
		{
            // All damage to defence buildings counts toward the damage total, but only positive
            // damage triggers a steal.
            defenceDamageDone += damage;
			if(damage > 0)
			{
				CalculateResourcesStolen(entity,damage);
			}	
		}
	}

	/// <summary>
	/// Asks the damaged building for its share of each of the five resource types for this much
	/// damage and records each share under the building's id.
	/// </summary>
	void CalculateResourcesStolen(TileEntity entity, float damage)
	{

		for( int resourceType = 0; resourceType < 5; resourceType++ )
		{
			StealResource(resourceType, entity.GetId(), entity.StealResourceForDamage( (ResourceTypes)resourceType, damage));
		}

	}

	void StealResource( int resourceType, int buildingId, int quantity )
	{
		// A zero quantity is skipped, so buildings that yielded nothing get no dictionary entry.
		if( quantity == 0 )
		{
			return;
		}

		Dictionary<int, int> storageForResource = resourcesStolenByBuilding[resourceType];

		if ( storageForResource.ContainsKey( buildingId ) )
		{
			// Amounts add up per building: steals of 20 then 15 gold from building 7 leave gold[7]
			// at 35.
			storageForResource[buildingId] = storageForResource[buildingId] + quantity;
		}
		else
		{
			storageForResource[buildingId] = quantity;
		}
	}


	public void OnEntityDestroyed(TileEntity entity)
	{
		if (entity.owner == OwnerType.Owner_Defence)
		{
			// Score counts for every destroyed defence entity, not just buildings. Only buildings
			// give up their remaining resources, and only once the tables exist.
			scoreDone += entity.GetScoreValue();
			if (entity.template is BuildingTemplate)
			{
				if ( resourcesStolenByBuilding != null )
				{
                    for( int resourceType = 0; resourceType < 5; resourceType++ )
					{
						StealResource(resourceType, entity.GetId(), entity.StealRemainingResource( (ResourceTypes)resourceType ));
					}
				}
			}
		}

		if (onAnyEntityDestroyed != null)
		{
			onAnyEntityDestroyed(entity);
		}
	}
	
	public float GetDamagePercentage()
	{
		float per;
		// With no starting defence health the result is 100. Otherwise, 250 damage against 1000
		// starting health gives 25.
		if (startingDefenceHealth == 0)
		{
			per = 100.0f;
		}
		else
		{
			per = ((defenceDamageDone / startingDefenceHealth)*100);
		}
		
		return per;
	}
	
	public float GetScorePercentage()
	{
		float per;
		// An empty score pool counts as full completion, 100. Otherwise, 30 scored out of 120
		// gives 25.
		if (availableScore == 0)
		{
			per = 100.0f;
		}
		else
		{
			per = ((scoreDone/availableScore)*100);
		}
		
		return per;
	}

	public void SpawnLowestLevelVisualTroop(string trooptype, TilePosition tilePos)
	{
		SpawnVisualTroop(trooptype, tilePos, true);
	}
	
	public void SpawnVisualDonatedTroop(TroopTemplate template, TilePosition tilePos)
	{
		// The donated troop is queued directly on the tile map rather than through this class's
		// QueueForAdd, so the damage and destroy handlers here are not attached to it.
		List<TileEntity> newTiles = SpawnCanvasTroop( template );
		for( int n = 0; n < newTiles.Count; n++ )
		{
			TileEntity troop = newTiles[n];

			troop.SetInitialTilePosition(tilemap, tilePos);
			tilemap.QueueForAdd(troop);
			ICanvasTroop canvasTroop = troop.FindComponentType<ICanvasTroop>();
 
			if (canvasTroop != null)
			{
				canvasTroop.SetDonation();
			}
		}

	}
	
	public void SpawnVisualTroop(string trooptype, TilePosition tilePos, bool lowestLevel = false)
	{
		// Visual troops only appear in canvas mode, and other modes ignore the call. The
		// lowestLevel flag forces level 1 instead of the owner's upgrade level.
		if (mode == TileWorldMode.Canvas)
		{
			int level = ownersProfile.GetTroopTypeUpgradeLevel(trooptype);
			if (lowestLevel)
			{
				level = 1;
			}
			
			TroopTemplate template = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(trooptype, level);	
			if (template != null)
			{
				List<TileEntity> newTiles = SpawnCanvasTroop(template);
				for( int n = 0; n < newTiles.Count; n++ )
				{
					TileEntity troop = newTiles[n];
					troop.SetInitialTilePosition(tilemap, tilePos);				
					tilemap.QueueForAdd(troop);	
	
					//If it's lowest level apply a moving troop replace it and get it moving
					if ( lowestLevel )
					{
						// The lowest-level troop starts half a tile to the left and is given a
						// velocity along +x at its move speed.
						troop.SetTileOffset(new Vector2(-0.5f, 0.0f));
						troop.parentTileMap = tilemap;
						
						CanvasTroopTroopComponent ctcompany = troop.FindComponentType<CanvasTroopTroopComponent>();
						if (ctcompany != null)
						{
							ctcompany.GetNewTarget();
						}
						
						troop.velocity = new Vector2(troop.Parameters.moveTilePerSec, 0.0f);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Returns a list holding at most one new entity. It is empty when the template is null or
	/// createEntity returns null, so callers loop over it without null checks. Nothing is added to
	/// the map here.
	/// </summary>
	List<TileEntity> SpawnCanvasTroop(TroopTemplate template, EntityVariationTemplateWrapper variation = null)
	{
		List<TileEntity> newTiles = new List<TileEntity>();
		if (template != null)
		{
			TileEntity troop = template.createEntity(OwnerType.Owner_Defence, mode, variation: variation);
			if( troop != null )
			{
				newTiles.Add(troop);
			}
		}
		return newTiles;
	}

	public bool IsFriendlyMode
	{
		get
		{
			return ( mode == TileWorldMode.Canvas || mode == TileWorldMode.Visiting );
		}
	}
	
	public bool IsCanvasModeOrFriendVisit
	{
		get
		{
			bool isCanvasModeOrFriendVisit = false;
			if (mode == TileWorldMode.Canvas)
			{
				isCanvasModeOrFriendVisit = true;
			}
			else if (mode == TileWorldMode.Visiting)
			{
				Clan theirClan = ownersProfile.GetClan();
				if (theirClan != null)
				{
					//if you are visiting a profile in your clan you are not on the battle map
				    isCanvasModeOrFriendVisit = (object)theirClan == (object)GameManager.instance.profile.GetClan();
				}
			}
			return isCanvasModeOrFriendVisit;
		}
	}

	
	public void RemoveVisualTroop(string type, int count, bool donating)
	{
		tilemap.RemoveVisualTroop(type, count, donating);
	}
	
	public TileEntity FindTileEntityById(int id)
	{
		// Only defence-owned entities are searched, and null comes back when no id matches.
		TileEntity building = tilemap.getAllEntitiesByOwnerType(OwnerType.Owner_Defence).Find (entity => entity.GetId () == id);
		return building;
	}
	
	public bool IsPaused()
	{
		return paused;
	}
	
	public void Pause(bool pause)
	{
		paused = pause;
	}

	public void SpawnResourceCarrier( TileEntity startPoint, TileEntity endPoint )
	{
		if (startPoint != null && endPoint != null)
		{
			TroopTemplate resourceCarrierTemplate = GameManager.instance.gameConfig.FindTroopByTypeAndLevel("resourceCarrier", 1);
			if (resourceCarrierTemplate != null)
			{
				TileEntity resourceCarrier = resourceCarrierTemplate.createEntity( OwnerType.Owner_Defence, this.mode);
				TilePosition startPos = startPoint.GetTilePos();
				// The carrier starts on the tile row just past the start building's footprint: a
				// building at y 10 with height 3 starts it at y 13.
				startPos.y += startPoint.GetTileSize().y;
				resourceCarrier.SetInitialTilePosition( tilemap, startPos);

				ResourceCarrierEntityComponent carrierComponent = resourceCarrier.FindComponentType<ResourceCarrierEntityComponent>();
				// A carrier template without a carrier component is never added to the world.
				if( carrierComponent != null )
				{
					carrierComponent.SetEndPoint(endPoint);
					AddEntity(resourceCarrier);
				}
			}
		}
	}

	/// <summary>
	/// The player defends when the world belongs to the local profile, or when the battle node's
	/// template marks a defensive battle.
	/// </summary>
	public bool IsPlayerDefending()
	{
		bool defending = false;

		if (ownersProfile.clide == GameManager.instance.profile.clide )
		{
			defending = true;
		}
		else if (battleNode != null && NodeTemplateHelper.IsDefensiveBattle( battleNode.nodeTemplate ))
		{
			defending = true;
		}

		return defending;
	}

	/// <summary>
	/// The wrappers from here on forward to the tile map. With no tile map they answer "empty",
	/// false, null or 0 rather than throwing.
	/// </summary>
	public bool IsEditModeHoldingAreaEmpty()
	{
		if (tilemap != null)
		{
			return tilemap.IsEditModeHoldingAreaEmpty();
		}
		return true;
	}

	public bool CommitEditModeChanges()
	{
		if (tilemap != null)
		{
			return tilemap.CommitEditModeChanges();
		}

		return false;
	}

	public void MoveAllBuildingsToHoldingArea()
	{
		if (tilemap != null)
		{
			tilemap.MoveAllBuildingsToHoldingArea();
		}
	}

	public void MoveAllWallsToHoldingArea()
	{
		if (tilemap != null)
		{
			tilemap.MoveAllWallsToHoldingArea();
		}
	}

	public void RecordStartPositionOfAllBuildings()
	{
		if (tilemap != null)
		{
			tilemap.RecordStartPositionOfAllBuildings();
		}
	}

	public void ResetAllBuildingsToStartOfEdit()
	{
		if (tilemap != null)
		{
			tilemap.ResetAllBuildingsToStartOfEdit();
		}
	}

	
	public Dictionary<string, List<TileEntity>> GetHoldingArea()
	{
		if (tilemap != null)
		{
			return tilemap.GetHoldingArea();
		}

		return null;
	}

	public TileEntity PlaceBuldingFromHoldingArea( string buildingId, TilePosition tile)
	{
		if (tilemap != null)
		{
			return tilemap.PlaceBuldingFromHoldingArea(buildingId, tile);
		}

		return null;
	}

	public bool AreAnyWallsInHoldingArea()
	{
		if (tilemap != null)
		{
			return tilemap.AreAnyWallsInHoldingArea();
		}
		
		return false;
	}

	public bool AreAnyValidBuildingsForEditModeInWorld()
	{
		if (tilemap != null)
		{
			return tilemap.AreAnyValidBuildingsForEditModeInWorld();
		}
		
		return false;
	}

	public bool AreAnyWallsInWorld()
	{
		if (tilemap != null)
		{
			return tilemap.AreAnyWallsInWorld();
		}

		return false;
	}

	public TileEntity RestoreAnotherFromHoldingArea( TileEntity tileEntity, int x, int y, bool offset = true)
	{
		if (tilemap != null)
		{
			return tilemap.RestoreAnotherFromHoldingArea( tileEntity, x, y, offset);
		}
		return null;
	}

	public bool CanRestoreAnotherFromHoldingArea(TileEntity tileEntity, int x, int y, bool offset = true)
	{
		if (tilemap != null)
		{
			return tilemap.CanRestoreAnotherFromHoldingArea(tileEntity, x, y, offset);

		}
		return false;
	}

	public int GetNumberOfBuildingInHoldingArea( string id )
	{
		if (tilemap != null)
		{
			return tilemap.GetNumberOfBuildingInHoldingArea(id);
		}

		return 0;
	}

	public void SurroundBuildingWithWalls(TileEntity entity)
	{
		if (tilemap != null)
		{
			tilemap.SurroundWithWalls(entity);
		}
	}

	public void SurroundAllBuildingsWithWalls()
	{
		if (tilemap != null)
		{
			tilemap.SurroundAllBuildingsWithWalls();
		}
	}

	public void SetEditMode(bool editMode)
	{
		if (tilemap != null)
		{
			tilemap.SetEditMode( editMode);
		}
	}

	public void MoveBuildingToHoldingArea( TileEntity tileEntity)
	{
		if (tilemap != null)
		{
			tilemap.MoveEntityToHoldingArea( tileEntity, true);
		}
	}

	public List<TileEntity> FindAllEntitiesBetweenPositionsForEditMode(TilePosition tilePosition, TilePosition endPosition)
	{
		if( tilemap != null )
		{
			return tilemap.FindAllEntitiesBetweenPositionsForEditMode(tilePosition, endPosition);
		}

		return null;
	}

	public List<HeroBuildingComponent> FindAllHeroBuildings()
	{
		if( tilemap != null )
		{
			return tilemap.FindAllHeroBuildings();
		}
		return null;
	}

	public void SpawnGhost()
	{
		// At most one ghost is spawned while ghostEntity is set, since further calls do nothing.
		if (ghostEntity == null)
		{
			string troopType = NonBattleRandomGenerator.GetInstance().ChooseRandomFromArray<string>( ghostTypes );
			TroopTemplate template = GameManager.instance.gameConfig.FindTroopByTypeAndLevel( troopType, 1);
			if (template != null)
			{
				List<TileEntity> tiles = SpawnCanvasTroop(template);
				if (tiles != null && tiles.Count > 0 )
				{
					ghostEntity = tiles[0];
					ghostEntity.SetGhost( true );
					AddEntity( ghostEntity );

					// Make the ghost head into the canvas, not off it
					CanvasTroopTroopComponent ctcompany = ghostEntity.FindComponentType<CanvasTroopTroopComponent>();
					if (ctcompany != null)
					{
						ctcompany.GetNewTarget();
						ghostEntity.SetTilePosition(new TilePosition((int)ctcompany.targetPos.x, (int)ctcompany.targetPos.y), false);
					}
				}
			}

		}
	}

	public List<TileEntity> GetAllMines()
	{
		if (tilemap != null)
		{
			return tilemap.GetAllMines();
		}

		return null;
	}

	/// <summary>
	/// Recalculates the troop cap first, then lets the owner's profile react. The profile step is
	/// skipped when no profile is set yet.
	/// </summary>
	public void FinishBuildOrUpgrade(TileEntity entity)
	{
		_tilemap.UpdateTroopCap();
		if( ownersProfile != null )
		{
			ownersProfile.OnFinishBuildOrUpgrade( entity );
		}
	}
}
