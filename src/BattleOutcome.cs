/*
 * Holds the record of one attack: scores, troops and spells spent, resources taken from each
 * building, traps left, hero health and the input replay. During a battle, SpendTroop,
 * RecordAttackerTroopDeath, SetHeroDamage and the setters fill these counters.
 * PopulateToTransferObject turns them into a BattleResultTO for the server, and
 * PopulateFromTransferObject and PopulateReplayFromTO rebuild an outcome from server data for logs
 * and replays. Stolen resources are kept in one dictionary per resource type, keyed by building
 * id, so totals are summed each time they are asked for. The replay methods pass calls through to
 * inputReplay.
 */
using System.Collections.Generic;
using Pathfinding.Serialization.JsonFx;
using UnityEngine;
using com.torvinex.panda.proto;

public class BattleOutcome
{
	public string sequenceTime;
	public int timeTaken;
	public int stars;
	public int defenceTrophiesEarned;
	public int defenceHonour;
	public int attackTrophiesEarned;
	public int attackWarPointsEarned;
	public int defenceWarPointsEarned;
	public int attackHonour;
	public int percentageComplete;
	/// <summary>
	/// Indexed by (int)ResourceTypes. It may stay null, and GetTotalResourceStealable then gives 0.
	/// </summary>
	public int[] resourcesStealable;
	/// <summary>
	/// Maps troop id to quantity deployed. SetHeroDamage also writes hero ids here, with their
	/// remaining health in place of a count.
	/// </summary>
	public Dictionary<string, int> troopsSpent;
	/// <summary>
	/// Reached only through RecordAttackerTroopDeath and GetAttackerTroopDeathCount, and not copied
	/// into the transfer object.
	/// </summary>
	private Dictionary<string, int> troopsDied;
	/// <summary>
	/// Keyed by camp building id. AddSpentBonusCamp keeps the first camp it sees for each id.
	/// </summary>
	public Dictionary<int, SpentCampTO> spentBonusCamps;
	public string attackerClide;
	public string attackerName;
	public string defenderClide;
	public string replayId;
	/// <summary>
	/// Set from the server clock at construction; recovery and PopulateFromTransferObject overwrite
	/// it. Together with attackerClide it forms getID.
	/// </summary>
	public long attackTime;
	public BattleInputReplay inputReplay;
	public bool spentDonatedAttackingTroops;
	public bool spentDonatedDefendingTroops;
	public bool spentBonusTroops;
	public bool castleDestroyed;
	public float castleDamageRatio;
	public RewardedCollectable stolenCollectable;
	public bool revenged;
	public string battleNodeId;
	public List<int> buildingsDestroyed = new List<int>();
	/// <summary>
	/// Five dictionaries, one per resource type index, each mapping building id to the amount taken
	/// from that building.
	/// </summary>
	private Dictionary<int, int>[] resourcesStolenByBuilding;
	/// <summary>
	/// Maps building id to trap charges left. It stays null until it is set or rebuilt from a
	/// transfer object; while it is null, PopulateToTransferObject sends an empty list.
	/// </summary>
	private Dictionary<int, int> trapsLeft;
	public float potentialHonourGain;
	public float potentialHonourLoss;
	public int potentialWarPointsGain=0;
	public int potentialWarPointsBonus=0;
	public int potentialWarPointsLoss=0;
	public int attackerMaximumSkillXpGain=0;
	public bool isPve=false;
	public string clientVersion;
	public string contentVersion;
	public long contentTime;

	public string attackerClanName;
	public ClanFlagSettingTO attackerClanFlag;

	public Dictionary<string, EntityParamTO> entityStats;

	public bool broken;
	public bool outcomeKnown = true;

	public TerritoryNode TerritoryNode;

	public List<HeroDamageTO> heroDamageAttack;
	public List<HeroDamageTO> heroDamageDefence;

	public int defenderCastleLevel;

	public string territoryNodeId;

	public int skillXpEarned;
	public int attackerSkillXpBefore;
	public int attackerSkillXpAfter;
	public int attackerSkillPointsBefore;
	public int attackerSkillPointsAfter;
	

	public BattleOutcome()
	{
		attackTime = ServerTime.GetInstance().GetCurrentTimeLong();

		// With a fixed size of 5, any ResourceTypes value cast to int must be 0 to 4, or the
		// lookups in GetTotalResourceStolen and AddStolenResource throw.
		resourcesStolenByBuilding = new Dictionary<int, int>[5];
		for (int i = 0; i < 5; i++)
		{
			resourcesStolenByBuilding[i] = new Dictionary<int, int>();
		}

		troopsSpent = new Dictionary<string, int>();
		troopsDied = new Dictionary<string, int>();
		spentBonusCamps = new Dictionary<int, SpentCampTO>();

		entityStats = new Dictionary<string, EntityParamTO>();

		this.broken = false;
	}

	/// <summary>
	/// Adds to any earlier count, so SpendTroop("a", 3) followed by SpendTroop("a", 2) leaves 5 for
	/// "a".
	/// </summary>
	public void SpendTroop(string troopId, int quantity)
	{
		if (troopsSpent.ContainsKey(troopId))
		{
			troopsSpent[troopId] = troopsSpent[troopId] + quantity;
		}
		else
		{
			troopsSpent.Add(troopId, quantity);
		}
	}
	
	/// <summary>
	/// Returns 0 for ids never spent instead of throwing.
	/// </summary>
	public int GetTroopsSpentById( string troopId )
	{
		if (troopsSpent.ContainsKey(troopId) )
		{
			return troopsSpent[troopId];
		}
		
		return 0;
	}
	
	/// <summary>
	/// Each call counts one death of the given type, starting at 1 for a new type.
	/// </summary>
	public void RecordAttackerTroopDeath(string type)
	{
		if (troopsDied.ContainsKey(type))
		{
			troopsDied[type] = troopsDied[type] + 1;
		}
		else
		{
			troopsDied[type] = 1;
		}
	}
	
	public int GetAttackerTroopDeathCount(string troopId)
	{
		if (troopsDied.ContainsKey(troopId))
		{
			return troopsDied[troopId];
		}
		
		return 0;
	}

	/// <summary>
	/// Sums the amounts of every building for the type. For example, buildings {12: 300, 40: 150}
	/// give 450, and a type with nothing stolen gives 0.
	/// </summary>
	public int GetTotalResourceStolen(ResourceTypes type)
	{
		int total = 0;

		Dictionary<int, int> d = resourcesStolenByBuilding[(int)type];
		foreach (int v in d.Values)
		{
			total += v;
		}

		return total;
	}

	public int GetTotalResourceStealable(ResourceTypes type)
	{
		// Required to stop crash when restoring ongoing battles and
		// list of stealable resources is null
		if(resourcesStealable != null)
		return resourcesStealable[(int)type];
		return 0;
	}

	/// <summary>
	/// Copies the outcome into a new BattleResultTO for the server. Only Liquid and Solid theft is
	/// sent, as one BuildingTheftTO per building.
	/// </summary>
	public BattleResultTO PopulateToTransferObject()
	{
		BattleResultTO to = new BattleResultTO();

		to.attackTrophiesEarned = attackTrophiesEarned;
		// The "before" trophy fields take the honour fields, not the earned values.
		to.attackTrophiesBefore = attackHonour;
		to.defendTrophiesEarned = defenceTrophiesEarned;
		to.defendTrophiesBefore = defenceHonour;
		to.defendWarPointsEarned = defenceWarPointsEarned;
		to.damagePercent = percentageComplete;
		to.revenged = revenged;

		List<BuildingTheftTO> stolenLiquid = new List<BuildingTheftTO>();
		foreach (KeyValuePair<int, int> kVp in resourcesStolenByBuilding[(int)ResourceTypes.Liquid])
		{
			BuildingTheftTO theftTO = new BuildingTheftTO();
			theftTO.buildingId = kVp.Key;
			theftTO.amount = kVp.Value;

			stolenLiquid.Add(theftTO);
		}

		to.stolenLiquid.AddRange(stolenLiquid);

		List<BuildingTheftTO> stolenSolid = new List<BuildingTheftTO>();
		foreach (KeyValuePair<int, int> kVp in resourcesStolenByBuilding[(int)ResourceTypes.Solid])
		{
			BuildingTheftTO theftTO = new BuildingTheftTO();
			theftTO.buildingId = kVp.Key;
			theftTO.amount = kVp.Value;

			stolenSolid.Add(theftTO);
		}

		to.stolenSolid.AddRange(stolenSolid);

		to.attackTime = attackTime;
		to.attackerName = attackerName;
		to.attackerClide = attackerClide;
		to.defenderClide = defenderClide;
		to.attackDonatedTroopsUsed = (bool)spentDonatedAttackingTroops;
		to.defenceDonatedTroopsUsed = (bool)spentDonatedDefendingTroops;
		to.castleDestroyed = (bool)castleDestroyed;
		to.buildingsDestroyed.AddRange(buildingsDestroyed);
		to.attackerClanName = attackerClanName;
		to.attackerClanFlag = attackerClanFlag;
		to.bonusTroopUsed = (bool)spentBonusTroops;

		// Each troops-spent entry becomes one SpentTroopTypeTO, including hero entries written by
		// SetHeroDamage.
		foreach(KeyValuePair<string, int> kVp in troopsSpent){

			SpentTroopTypeTO spentTroop = new SpentTroopTypeTO();
			spentTroop.troopType = kVp.Key;
			spentTroop.quantity = kVp.Value;

			to.troopsSpent.Add(spentTroop);
		}

		// If the collectable holds no inner collectable, this is logged and the stolen id and flag
		// stay at their defaults.
		if (stolenCollectable != null)
		{
			if (stolenCollectable.collectable != null)
			{
				to.stolenCollectableId = stolenCollectable.collectable.id;
				to.collectableWasStolen = stolenCollectable.stolen;
			}
			else
			{
				Logger.ErrorCh("config", ErrorCode.CMS_ERROR, "Stolen collectable " + stolenCollectable + " didn't contain collectable", stolenCollectable);
			}
		}

		// A traps list is sent in every case, empty when trapsLeft is null.
		TrapRemainingListTO allTraps = new TrapRemainingListTO();
		if (trapsLeft != null)
		{
			foreach (KeyValuePair<int, int> trapRemaining in trapsLeft)
			{
				BuildingTrapRemainingTO trapRemainingTO = new BuildingTrapRemainingTO();
				trapRemainingTO.buildingId = trapRemaining.Key;
				trapRemainingTO.trapCharges = trapRemaining.Value;

				allTraps.trapsRemaining.Add(trapRemainingTO);
			}
		}
		to.trapsRemaining = allTraps;
		to.contentVersion = contentVersion;
		to.contentTime = contentTime;
		to.clientVersion = clientVersion;
		if (this.heroDamageAttack != null)
		{
			to.attackerHeroDamage.AddRange(this.heroDamageAttack);
		}
		if (this.heroDamageDefence != null)
		{
			to.defenderHeroDamage.AddRange(this.heroDamageDefence);
		}

		to.defenderCastleLevel = this.defenderCastleLevel;
		// The territory id comes from the TerritoryNode object; the territoryNodeId string field
		// is not sent.
		if (TerritoryNode != null)
		{
			to.territoryNodeId = TerritoryNode.Template.id;
		}

		to.attackerSkillXpBefore = attackerSkillXpBefore;
		to.attackerSkillXpAfter = attackerSkillXpAfter;
		to.attackerSkillPointsBefore = attackerSkillPointsBefore;
		to.attackerSkillPointsAfter = attackerSkillPointsAfter;
				
		return to;
	}
	

	/// <summary>
	/// Restores an outcome from a server result. Theft goes through AddStolenResource, which adds
	/// to existing amounts, so calling this twice on one object doubles the theft totals. Troops
	/// spent are overwritten per id instead.
	/// </summary>
	public void PopulateFromTransferObject(BattleResultTO to)
	{
		sequenceTime = to.sequenceTime;
		attackTrophiesEarned = to.attackTrophiesEarned;
		defenceTrophiesEarned = to.defendTrophiesEarned;
		defenceWarPointsEarned = to.defendWarPointsEarned;

		foreach (BuildingTheftTO bTo in to.stolenLiquid)
		{
			AddStolenResource(ResourceTypes.Liquid, bTo.amount, bTo.buildingId);
		}

		foreach (BuildingTheftTO bTo in to.stolenSolid)
		{
			AddStolenResource(ResourceTypes.Solid, bTo.amount, bTo.buildingId);
		}

		attackerClide = to.attackerClide;
		attackerName = to.attackerName;
		attackTime = to.attackTime;
		spentDonatedDefendingTroops = to.defenceDonatedTroopsUsed;
		spentDonatedAttackingTroops = to.attackDonatedTroopsUsed;
		percentageComplete = to.damagePercent;
		castleDestroyed = to.castleDestroyed;
		replayId = to.replayID;
		revenged = to.revenged;
		// Takes the transfer object's list in place of the list created at construction.
		buildingsDestroyed = to.buildingsDestroyed;
		attackerClanName = to.attackerClanName;
		attackerClanFlag = to.attackerClanFlag;
		spentBonusTroops = to.bonusTroopUsed;

		foreach (SpentTroopTypeTO t in to.troopsSpent)
		{
			troopsSpent[t.troopType] = t.quantity;
		}

		// The collectable is looked up by id in game config. An unknown id is logged, and
		// stolenCollectable is left as it was.
		if (!string.IsNullOrEmpty(to.stolenCollectableId))
		{
			Collectable collectable = GameManager.instance.gameConfig.FindCollectableById(to.stolenCollectableId);
			if (collectable != null)
			{
				stolenCollectable = new RewardedCollectable(collectable, to.collectableWasStolen);
				stolenCollectable.stolen = to.collectableWasStolen;
			}
			else
			{
				Logger.WarnCh("config", "BattleOutcome contained stolen collectible '" + to.stolenCollectableId + "' which couldn't be found. Ignoring stolen collectible.");
			}
		}

		// Replaced on every call, so traps set earlier are dropped. A null traps list leaves an
		// empty dictionary, not null.
		trapsLeft = new Dictionary<int, int>();
		if (to.trapsRemaining != null)
		{
			foreach (BuildingTrapRemainingTO trapRemaining in to.trapsRemaining.trapsRemaining)
			{
				trapsLeft[trapRemaining.buildingId] = trapRemaining.trapCharges;
			}
		}
		contentVersion = to.contentVersion;
		contentTime = to.contentTime;
		clientVersion = to.clientVersion;

		// When the scaled loot display flag is on and a value is 0 or more, these totals take the
		// place of per-building sums in GetTotalResourceStolenForBattleLogDisplay.
		this.liquidStolenForDisplay = to.liquidStolenFromDefender;
		this.solidStolenForDisplay = to.solidStolenFromDefender;

		// Hero lists are replaced only when the transfer object carries them; otherwise the
		// earlier lists remain.
		if (to.attackerHeroDamage != null)
		{
			this.heroDamageAttack = new List<HeroDamageTO>();
			this.heroDamageAttack.AddRange(to.attackerHeroDamage);
		}
		if (to.defenderHeroDamage != null)
		{
			this.heroDamageDefence = new List<HeroDamageTO>();
			this.heroDamageDefence.AddRange(to.defenderHeroDamage);
		}

		attackerSkillXpBefore = to.attackerSkillXpBefore;
		attackerSkillXpAfter = to.attackerSkillXpAfter;
		attackerSkillPointsBefore = to.attackerSkillPointsBefore;
		attackerSkillPointsAfter = to.attackerSkillPointsAfter;
	}

	/// <summary>
	/// Builds the replay with an empty input list, then has it fill itself from the replay TO. Also
	/// stores the loot cushion, which otherwise stays at 1.
	/// </summary>
	public void PopulateReplayFromTO(BattleReplayTO replayTO)
	{
		inputReplay = new BattleInputReplay(new List<BattleInput>(), replayTO.attackerState, replayTO.defenderState);
		inputReplay.PopulateFromTransferObject(replayTO);

		this.lootCushion = replayTO.ltCushion;
	}

	/// <summary>
	/// Adds to the building's running amount. For example, 100 and then 50 from building 7 leave
	/// 150.
	/// </summary>
	private void AddStolenResource(ResourceTypes type, int amount, int buildingId)
	{
		Dictionary<int, int> d = resourcesStolenByBuilding[(int)type];
		if (d.ContainsKey(buildingId))
		{
			d[buildingId] = d[buildingId] + amount;
		}
		else
		{
			d[buildingId] = amount;
		}
	}

	/// <summary>
	/// Joins attacker id and attack time, so "p1" at 5000 gives "p1:5000".
	/// </summary>
	public string getID()
	{
		return this.attackerClide + ":" + this.attackTime;
	}

	/* Need to tell the battle system manager to start as well */
	public void StartReplay()
	{
		// inputReplay must be set first, by PopulateReplayFromTO or by direct assignment. This
		// method and ReplayInputs do not check it for null.
		this.inputReplay.StartReplay();
	}
	
	public void ReplayInputs(int frame, BattleManager battle)
	{
		// Passes the frame and battle straight to the replay's ProcessInputs.
		this.inputReplay.ProcessInputs(frame, battle);
	}

	public bool HasInputsRemaining()
	{
		// With no replay, no inputs remain.
		if (inputReplay != null)
		{
			return inputReplay.HasInputsRemaining();
		}
		return false;
	}

	/// <summary>
	/// Stores the caller's array as given. It must hold an entry at every resource index read
	/// later, at least Liquid and Solid for PopulateToTransferObject.
	/// </summary>
	public void SetResourcesStolen(Dictionary<int, int>[] resourceStolen)
	{
		resourcesStolenByBuilding = resourceStolen;
	}

	public Dictionary<int, int>[] GetResourcesStolenByBuilding()
	{
		return resourcesStolenByBuilding;
	}

	public Dictionary<int, int> GetTrapsLeft()
	{
		return trapsLeft;
	}

	public void SetTrapsLeft(Dictionary<int, int> traps)
	{
		trapsLeft = traps;
	}

	/// <summary>
	/// True when attacker and defender ids match, including when both are null.
	/// </summary>
	public bool IsBattleSelf()
	{
		return attackerClide == defenderClide;
	}


	/// <summary>
	/// timeTaken is printed under the label of frames.
	/// </summary>
	public override string ToString()
	{
		string logString = string.Empty;
		logString += "Outcome: \n";
		logString += "Percentage Complete : " + percentageComplete + "\n";
		logString += "Frames Taken : " + timeTaken + "\n";

		return logString;
	}

	/// <summary>
	/// Adds the replay text from ReplayLogger to the same summary that ToString builds.
	/// </summary>
	public object ToDebugString()
	{
		string logString = string.Empty;
		logString += "Outcome: \n";
		logString += "Percentage Complete : " + percentageComplete + "\n";
		logString += "Frames Taken : " + timeTaken + "\n";
		logString += "Replay: \n";
		logString += ReplayLogger.GetReplayString(this);

		return logString;
	}
	
	/// <summary>
	/// Adds quantities only for ids that resolve to a troop template and skips the rest. For
	/// example, {a: 3, b: 2} with both known gives 5.
	/// </summary>
	public int GetNumberOfTroopsSpent()
	{
		int troopSpent = 0;
		
		foreach(KeyValuePair<string, int> kVp in troopsSpent) 
		{
			// only count actual troops
			TroopTemplate troopTemplate = GameManager.instance.gameConfig.getTroopTemplate( kVp.Key, true );
			if ( troopTemplate != null )
			{
				troopSpent += kVp.Value;
			}
		}
		return troopSpent;
	}
	
	/// <summary>
	/// Weights each quantity by the template's space used, falling back to spell space when troop
	/// space is 0 or less. Four of a troop using 2 add 8, and two of one with space 0 and spell
	/// space 3 add 6.
	/// </summary>
	public int GetTroopSpaceOfTroopsSpent()
	{
		int troopSpaceSpent = 0;
		
		foreach(KeyValuePair<string, int> kVp in troopsSpent) 
		{
			// only count actual troops
			TroopTemplate troopTemplate = GameManager.instance.gameConfig.getTroopTemplate( kVp.Key, false );
			if ( troopTemplate != null )
			{
				if(troopTemplate.spaceUsed>0)
				{
					troopSpaceSpent += kVp.Value * troopTemplate.spaceUsed;
				}
				else
				{
					troopSpaceSpent += kVp.Value * troopTemplate.spellSpacedUsed;
				}
			}
		}
		return troopSpaceSpent;
	}

	/// <summary>
	/// -1 marks that no server total was received. Only PopulateFromTransferObject sets these.
	/// </summary>
	int liquidStolenForDisplay = -1;
	int solidStolenForDisplay = -1;
	/// <summary>
	/// If Display is enabled at runtime, use the war log totals instead of looking through the
	/// buildings. This will let us have the total amounts for WL/BL disaplay while not changing
	/// the replay.
	/// </summary>
	public float GetTotalResourceStolenForBattleLogDisplay(ResourceTypes resource)
	{
		// With the flag off, or for a type with no stored total, the per-building sum is returned.
		if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.ScaledLootDisplay))
		{
			Debug.Log("Scaled display");
			if (resource == ResourceTypes.Liquid)
			{
				if (liquidStolenForDisplay >= 0)
				{
					Debug.Log("Liquid for display: " + liquidStolenForDisplay);
					return liquidStolenForDisplay;
				}
			} 
			else if (resource == ResourceTypes.Solid)
			{
				if (solidStolenForDisplay >= 0)
				{
					Debug.Log("Solid for display: " + solidStolenForDisplay);
					return solidStolenForDisplay;
				}
			}
		}
		return GetTotalResourceStolen(resource);
	}

	/// <summary>
	/// Starts at 1 and changes only in PopulateReplayFromTO.
	/// </summary>
	float lootCushion = 1f;
	public float GetLootCushion()
	{
		return lootCushion;
	}

	/// <summary>
	/// Replaces the stored bonus with the sum of each bonus's attacker gain instead of adding to
	/// it. Bonuses of 5 and 10 give 15, and a null list gives 0.
	/// </summary>
	public void AddBonusWarPoints(List<WeaponBonusTO> weaponBonus)
	{
		int warPointBonus = 0;
		if (weaponBonus != null)
		{
			foreach (WeaponBonusTO bonus in weaponBonus)
			{
				warPointBonus += bonus.attackerWarPointGainBonus;
			}
		}
		this.potentialWarPointsBonus = warPointBonus;
	}

	/// <summary>
	/// Records a hero's remaining health for the side that owns it. Both lists are created on first
	/// use. Every entry already holding the hero id is updated, and a new entry is added only when
	/// none matched.
	/// </summary>
	public void SetHeroDamage(OwnerType owner, string heroId, int hpRemaining)
	{
		if (this.heroDamageAttack == null)
		{
			this.heroDamageAttack = new List<HeroDamageTO>();
		}
		if (this.heroDamageDefence == null)
		{
			this.heroDamageDefence = new List<HeroDamageTO>();
		}
		List<HeroDamageTO> outcomeHeroDamage;

		// Any owner other than offence is stored as defence.
		if (owner == OwnerType.Owner_Offence)
		{
			outcomeHeroDamage = this.heroDamageAttack;
		}
		else
		{
			outcomeHeroDamage = this.heroDamageDefence;
		}

		bool update = false;
		// check for existing record updating
		foreach (HeroDamageTO heroDamage in outcomeHeroDamage)
		{
			if (heroDamage.heroId == heroId)
			{
				heroDamage.healthRemaining = hpRemaining;
				update = true;
			}
		}

		if (!update)
		{
			HeroDamageTO newDamage = new HeroDamageTO();
			newDamage.heroId = heroId;
			newDamage.healthRemaining = hpRemaining;
			outcomeHeroDamage.Add(newDamage);
		}

		// This overwrites the hero's troops-spent entry, replacing any count SpendTroop stored
		// there.
		if ((owner == OwnerType.Owner_Offence) && (this.troopsSpent != null))
		{
			// for attacker, set troopsSpent which is what we use for displaying
			this.troopsSpent[heroId] = hpRemaining;
		}
	}

	/// <summary>
	/// A null dictionary or a building id already present makes this a no-op, so the first camp
	/// recorded for a building wins.
	/// </summary>
	public void AddSpentBonusCamp(SpentCampTO spentCamp)
	{
		// population camp was undeployed during battle - copy it to the bonus camps
		if (this.spentBonusCamps != null && !this.spentBonusCamps.ContainsKey(spentCamp.buildingId))
		{
			this.spentBonusCamps.Add(spentCamp.buildingId, spentCamp);
		}
	}
}
