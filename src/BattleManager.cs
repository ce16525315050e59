/*
 * Runs one battle on a GameWorld through the pre-battle, battle and post-battle states, advancing
 * the simulation from a per-frame Update call. Player actions arrive as BattleInput objects
 * through QueueInput. Each simulated step applies them at a fixed point, stamps them with the
 * frame number and records them, so the same battle can be rebuilt deterministically from a
 * BattleOutcome replay. State changes are only queued while a step runs and are applied at the end
 * of Update, running the leaving handler and then the entering handler. Alongside this it keeps
 * the regular, free, siege, donated, bonus and hero troop pools, periodically re-checks
 * snapshotted entity and perk stats, starts a siege phase once all defences are down, and on
 * leaving the battle state builds and saves the outcome and reports analytics. initWithGameWorld
 * must run before Update, because nearly every method reads the world and attacker profile it
 * sets.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class BattleManager {
    /// <summary>
    /// Stays -1 until SetMaxTroops is called; nothing else here changes it.
    /// </summary>
    public int                                       maxTroops                        = -1;
    /// <summary>
    /// When false, PerformValidation returns true at once without taking a snapshot or checking
    /// perks.
    /// </summary>
    public bool                                      validation                       = true;
    /// <summary>
    /// Static, so it is shared by every BattleManager; BuildOutcome overwrites it with the last
    /// outcome built.
    /// </summary>
    public static BattleOutcome                      mostRecentOutcome;
    /// <summary>
    /// Created lazily by RecordStatsForEntityAdded, so it stays null unless a replay with
    /// TrackReplayStats deploys an offensive unit.
    /// </summary>
    public  Dictionary<string, EntityStats>          BattleStats;
    /// <summary>
    /// Progress is saved after every 5 seconds of simulated time. The timer counts simulated steps,
    /// so at speed 4 a save happens about four times as often in real time.
    /// </summary>
    private const float                              SAVE_PROGRESS_TIME               = 5f;
    private float                                    timeSinceSave                    = 0;

    /// <summary>
    /// A simulator run can deploy anything, builds its outcome even while replaying, and never
    /// saves it.
    /// </summary>
    public bool                                      simulator;
    private BattleOutcome                            outcome;
    private GameWorld                                world;
    private int                                      speedMultiplier;
    /// <summary>
    /// Only Update may change this, through a queued state, so a leaving handler never runs in the
    /// middle of a step.
    /// </summary>
    private BattleState                              currentState;
    /// <summary>
    /// Counts down. During pre-battle it starts from preBattleTime, or 0.5 seconds in defensive
    /// battles; entering the battle state resets it to battleTime, and siege mode may clamp it.
    /// </summary>
    private float                                    battleTimer;
    /// <summary>
    /// Simulated seconds spent in the battle state, reported to analytics as the battle time.
    /// </summary>
    private float                                    battleTimeTaken;
    /// <summary>
    /// Numbers each battle step. It seeds the battle RNG, stamps processed inputs, drives replay
    /// input timing and is stored as the outcome's timeTaken.
    /// </summary>
    private int                                      frameCount;
    /// <summary>
    /// Starts equal to VALIDATION_INTERVAL, which marks a validation as due; any PerformValidation
    /// that actually checks resets it to zero.
    /// </summary>
    private float                                    lastValidation                   = 10f;
    /// <summary>
    /// Only inputs that InputToBattle accepted end up here, and this list becomes the
    /// BattleInputReplay.
    /// </summary>
    private List<BattleInput>                        inputs;
    /// <summary>
    /// Inputs that wait for the next ProcessQueuedInputs. GetTroopTypeAvailable counts pending
    /// add-unit inputs in here as already spent.
    /// </summary>
    private List<BattleInput>                        queuedInputs;
    /// <summary>
    /// Every entity destroyed since init, in order. It decides whether the castle counts as dead
    /// and which buildings are reported as destroyed.
    /// </summary>
    private List<TileEntity>                         destroyedEntities;
    /// <summary>
    /// Snapshots taken at init and stored with the input list in the replay, so a replay can start
    /// from the same attacking and defending states.
    /// </summary>
    private com.torvinex.panda.proto.PlayerStateTO   initialAttackState;
    private com.torvinex.panda.proto.PlayerStateTO   initialDefenseState;

    private const                                    float VALIDATION_INTERVAL = 10;
    private const                                    string CLAN_PERKS = "ClanPerks";
    private const                                    string PERSONAL_PERKS = "PersonalPerks";

    /// <summary>
    /// A clone, so changes to the clan's live war during the battle leave this start-of-battle copy
    /// untouched.
    /// </summary>
    public ClanWar                                   warStateAtStartOfBattle;

    /// <summary>
    /// Regular pool keyed by troop template id. Only keys that already exist can be changed through
    /// ChangeTroopTypeAvailable.
    /// </summary>
    public                                           Dictionary<string, int> troopAvailability; 
    /// <summary>
    /// Free troops keyed by template id; ChangeFreeTroopTypeAvailable creates missing keys.
    /// </summary>
    public                                           Dictionary<string, int> freeTroopAvailability;
    /// <summary>
    /// Visual variation for each free troop id, filled by SetFreeTroopTypeAvailable.
    /// </summary>
    public                                           Dictionary<string, EntityVariationTemplateWrapper> freeTroopVariationMap;
    /// <summary>
    /// Siege troops handed to the player when siege mode starts.
    /// </summary>
    public                                           Dictionary<string, int> siegeTroopAvailability;

    /// <summary>
    /// Created on first SpendHero. Ids are never duplicated, and a spent hero no longer counts as
    /// deployable.
    /// </summary>
    private List<string>                             spentHeros;
    private List<int>                                spentCamps;
    /// <summary>
    /// A single flag: donated troops count as one deployable group that can be used once per
    /// battle.
    /// </summary>
    private bool                                     spentDonatedAttackingTroops      = false;
    /// <summary>
    /// Number of bonus camps used. Any value above zero means bonus troops count as spent when camp
    /// splitting is off.
    /// </summary>
    private int                                      spentBonusAttackingTroops        = 0;
    private UserProfile                              attackerProfile;
    /// <summary>
    /// When above zero, GetPercentageComplete100 returns this value instead of the world score.
    /// </summary>
    private int                                      cheatPercentageComplete          = 0;
	/// <summary>
	/// Set only by StartSiegeMode. Once it is true, destroyed defence buildings spawn extra
	/// offensive troops instead of triggering the siege check.
	/// </summary>
	private bool                                     siegeModeStarted                 = false;
    /// <summary>
    /// Set from the destroy callback during world.Update and acted on later in the same step, so
    /// the siege starts outside that callback.
    /// </summary>
    private bool                                     queueStartSiegeMode              = false;
    /// <summary>
    /// While true, Update returns before doing anything, including applying a queued state.
    /// </summary>
    private bool                                     paused                           = false;
	public  Action                                   onSiegeModeStarted;
    /// <summary>
    /// Recovery rebuilds a battle from a replay. Troops are still spent, collectable picking is
    /// skipped, and the outcome is built but not saved.
    /// </summary>
    public bool                                      recovering;
    /// <summary>
    /// True when init receives a replay outcome. A live battle also switches it to true once the
    /// battle state ends.
    /// </summary>
    public bool                                      isCurrentlyReplay                { get; private set; }
    public bool                                      UserExited                       { get; private set; }
    /// <summary>
    /// Filled from the tilemap's command centre level during init, and sent as the opponent castle
    /// level in analytics.
    /// </summary>
    private int                                      defenderCastleLevel              = 0;

    private BattleRecorder recorder;
    /// <summary>
    /// Only the latest QueueState call in a frame takes effect; Update applies it after the
    /// simulation work.
    /// </summary>
    private BattleState    queuedState;
    private bool           newStateQueued;

    /// <summary>
    /// OnPostBattle gets the outcome when the post-battle state is entered; the events report
    /// changes to the free-troop pools and the clearing of regular and free troops.
    /// </summary>
    public delegate void    PostBattleDelegate(BattleOutcome outcome);
    public PostBattleDelegate OnPostBattle;
    public event BattleTroopsAdded OnNewTroopTypeAdded;
    public event BattleTroopsAdded OnMoreTroopsAdded;
    public event Action OnTroopsRemoved;

    /// <summary>
    /// Only sets up empty collections and defaults; the world, profile and outcome come later from
    /// initWithGameWorld.
    /// </summary>
    public BattleManager() {
        troopAvailability               = new Dictionary<string, int>();
        freeTroopAvailability           = new Dictionary<string, int>();
        freeTroopVariationMap           = new Dictionary<string, EntityVariationTemplateWrapper>();
        siegeTroopAvailability          = new Dictionary<string, int>();
                                        
        inputs                          = new List<BattleInput>();
        queuedInputs                    = new List<BattleInput>();
                                        
        frameCount                      = 0;
        speedMultiplier                 = 1;
        destroyedEntities               = new List<TileEntity>();

        isCurrentlyReplay               = false;
        recorder                        = new BattleRecorder();
        siegeModeStarted = false;
        queueStartSiegeMode = false;
    }

    public void SetMaxTroops(int maxTroops)
    {
        this.maxTroops = maxTroops;
    }

    public void QueueInput(BattleInput input) {
        queuedInputs.Add(input);
    }

    /// <summary>
    /// Needs attackerProfile to be set already. The war state stays null when the attacker has no
    /// clan or the clan has no war.
    /// </summary>
    public void initClanWarState() {
        warStateAtStartOfBattle = null;
        Clan clan = attackerProfile.GetClan();
        if (clan != null) {
            if (clan.ClanWar != null) {
                warStateAtStartOfBattle = clan.ClanWar.clone();
            }
        }
    }

    /// <summary>
    /// Sets up a battle, live or replayed, and enters the pre-battle state. The order matters:
    /// attackerProfile is assigned before initClanWarState reads it, and world is assigned before
    /// IsDefensiveBattle and IsPVE, which both read it. Passing a replay reuses that outcome, and
    /// most fields below are written onto it again.
    /// </summary>
    public void initWithGameWorld(GameWorld pWorld, UserProfile attackerProfile, BattleOutcome replay = null) {
        BattleDebug.ClearLog();

        this.attackerProfile            = attackerProfile;

        initClanWarState();

        currentState                    = BattleState.BattleState_PreBattle;
        battleTimer                     = GameManager.instance.gameConfig.globalSettings.preBattleTime;
                        
        world                           = pWorld;

        // Defensive battles skip nearly all of the pre-battle countdown.
        if (IsDefensiveBattle()) {
            battleTimer = 0.5f;
        }

        // Builds a transfer object of the defending world. It supplies the defender id and becomes
        // the replay's initial defence state.
        com.torvinex.panda.proto.PlayerStateTO mapState = new com.torvinex.panda.proto.PlayerStateTO();
        world.PopulateToTransferObject(mapState);

        spentDonatedAttackingTroops = false;

        if (replay == null) {
            outcome                 = new BattleOutcome();
        } else {
            isCurrentlyReplay       = true;
			outcome                 = replay;
        }

        // The building bonus is added to the war points gain below; for example, a world value of
        // 20 with a bonus of 5 gives a potential gain of 25.
        int wpBonus         = attackerProfile.GetWpBonusFromBuildings();
        outcome.defenderClide           = mapState.profile.clide;
        initialAttackState      = attackerProfile.CreateTO();
        initialDefenseState     = mapState;

        outcome.attackerClide           = attackerProfile.clide;
        outcome.attackerName            = attackerProfile.username;

        outcome.potentialHonourGain     = world.honourGain;
        outcome.potentialHonourLoss     = world.honourLoss;
        outcome.potentialWarPointsGain  = world.warPointsGain + wpBonus;
        outcome.potentialWarPointsBonus = world.warPointsBonus;
        outcome.potentialWarPointsLoss  = world.warPointsLoss;

		if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.EarningSkillXP)) {
			var skillXpMultiplier = attackerProfile.GetSkillXpMultiplierFromBuildings();
			// The maximum skill XP is scaled by the building multiplier and truncated; for
			// example, 100 × 1.5 gives 150, and 7 × 1.5 gives 10.
			outcome.attackerMaximumSkillXpGain = (int)((float)world.attackerMaximumSkillXpGain * skillXpMultiplier);
		}

        outcome.isPve = IsPVE();
        // Written with the current field value, which is 0 on first use, and overwritten below
        // once the tilemap's command centre level is read.
        outcome.defenderCastleLevel = defenderCastleLevel;

        if (attackerProfile.IsInActiveTerritoryWar() && attackerProfile.TerritoryState != null && !string.IsNullOrEmpty(attackerProfile.TerritoryNodeSelection)) {
            outcome.TerritoryNode = attackerProfile.TerritoryState.GetNode(attackerProfile.TerritoryNodeSelection, false);
        }

        Clan clan = attackerProfile.GetClan();
        if (clan != null) {
            outcome.attackerClanName = clan.GetName();
            if (clan.ClanSettings != null && clan.ClanSettings.flagSetting != null) {
                outcome.attackerClanFlag = clan.ClanSettings.flagSetting.CreateTO();
            }
        }

        // A collectable is picked only for live PvP battles that are not recoveries. Replays keep
        // the collectable stored in the outcome they came with.
        if (!isCurrentlyReplay) {
            if (IsPVE()) {
                outcome.stolenCollectable = null;
            } else if (recovering) {
                outcome.stolenCollectable = null;
            } else {
                outcome.stolenCollectable   = CollectableRewardPicker.PickCollectablePreBattle(attackerProfile, world.ownersProfile, world.forcedCollectionId);
            }
        }
        // Indexed by ResourceTypes cast to int, so the array holds exactly the Liquid and Solid
        // slots.
        outcome.resourcesStealable      = new int[2];
        outcome.resourcesStealable[(int)ResourceTypes.Liquid]   = pWorld.tilemap.GetStealableResourceAmount(ResourceTypes.Liquid);
        outcome.resourcesStealable[(int)ResourceTypes.Solid]    = pWorld.tilemap.GetStealableResourceAmount(ResourceTypes.Solid);
        outcome.buildingsDestroyed      = new List<int>();

        // From here on, every entity the world destroys passes through EntityDestroyed, which
        // drives the siege, troop-death and end-of-battle checks.
        world.onAnyEntityDestroyed += EntityDestroyed;

        if(world != null && world.tilemap != null)
        {
            defenderCastleLevel = world.tilemap.GetCommandCenterLevel();
            outcome.defenderCastleLevel = defenderCastleLevel;
        }
		
        // Entering the pre-battle state sends the "opened" analytics and starts the world's
        // pre-battle phase.
        ProcessEnteringState(currentState);
    }

    /// <summary>
    /// Counts deployments per stat id for offensive units only. The entity gets the shared
    /// EntityStats object, so every entity with the same id adds to one record.
    /// </summary>
    private void RecordStatsForEntityAdded(TileEntity entity, string statId) {

        if (entity != null) {

            if (entity.entityType == EntityType.EntityType_Unit && entity.owner == OwnerType.Owner_Offence) {
                if (BattleStats == null) {
                    BattleStats = new Dictionary<string, EntityStats>();
                }

                if (!BattleStats.ContainsKey(statId)) {
                    BattleStats[statId] = new EntityStats();
                }

                BattleStats[statId].stats[EntityStat.deployed]++;
                entity.SetStats(BattleStats[statId]);
            }
        }
    }

    /// <summary>
    /// Runs for each destroyed entity. Before siege mode, a destroyed defence entity may queue the
    /// siege start. During siege, destroyed defence buildings other than units, walls and traps
    /// spawn extra troops at their centre. Offensive unit deaths are added to the outcome, and in
    /// the battle state the end conditions are checked.
    /// </summary>
    private void EntityDestroyed(TileEntity entity) {
        destroyedEntities.Add(entity);

        // Defender building destroyed gives free troops during siege phase.
        if (entity.owner == OwnerType.Owner_Defence) {
			if (!siegeModeStarted)  {
                // Walls are defensive buildings so we might be ready to fire off the siege.
                ConsiderStartingSiegeMode();
            } else {
                if (entity.entityType != EntityType.EntityType_Unit && 
                    entity.entityType != EntityType.EntityType_Wall && 
				    entity.entityType != EntityType.EntityType_Trap) {
                    AddBuildingDestroyedSiegeTroops(entity.GetCentrePos());
                }
            }
        } else if (entity.owner == OwnerType.Owner_Offence && 
            entity.entityType == EntityType.EntityType_Unit) {
            outcome.RecordAttackerTroopDeath(entity.template.id);
        }

        // The end checks run only during the battle state. The defensive-win check is skipped in
        // replays, where the recorded inputs decide the ending.
        if (currentState == BattleState.BattleState_Battle) {
            CheckAllPlayerTroopsDead();

            if (!isCurrentlyReplay) {
                CheckDefensiveBattleWon();
            }
        }

        // Only defence entities whose type value is at most 5 update the position that
        // GetLastBuildingDestroyPosition returns.
        if (entity.owner == OwnerType.Owner_Defence && 
            (int)entity.entityType <= 5) {
            lastBuildingDestroyPosition = entity.GetRenderPosition();
        }

        string heroId = entity.GetHeroId();
        if(!string.IsNullOrEmpty(heroId)) {
            // A destroyed hero's health is recorded as 0 here; BuildOutcome later records the
            // remaining health of surviving heroes.
            outcome.SetHeroDamage(entity.owner, heroId, 0);
        }

        SheduleValidationOnEntityDestruction(entity);
    }

    private void SheduleValidationOnEntityDestruction(TileEntity entity) {
        if (ShouldEntityDestructionTriggerValidation(entity)) {
            Logger.DebugCh(LogChannels.Battle, "Scheduling validation on entity destruction.");
            ScheduleValidation();
        }
    }

    /// <summary>
    /// Only defence entities with a BuildingTemplate trigger an early validation.
    /// </summary>
    private bool ShouldEntityDestructionTriggerValidation(TileEntity entity) {
        return entity != null &&
            entity.owner == OwnerType.Owner_Defence &&
            entity.template is BuildingTemplate;
    }

    /// <summary>
    /// Resuming the app (paused is false) forces a validation on the next battle step, because
    /// stats may have changed while the app was in the background.
    /// </summary>
    public void OnApplicationPause(bool paused) {
        if(!paused) {
            ScheduleValidationOnAppResume();
        }
    }

    private void ScheduleValidationOnAppResume() {
        Logger.DebugCh(LogChannels.Battle, "Scheduling validation on app resume.");
        ScheduleValidation();
    }

    public int GetAttackerTroopDeployedCount(string troopId) {
        return outcome.GetTroopsSpentById(troopId);
    }

	public int GetAttackerTroopDeathCount(string troopId) {
		return outcome.GetAttackerTroopDeathCount(troopId);
	}

    /// <summary>
    /// The player's own side is the defence in defensive battles. In a replay, "all dead" also
    /// requires that the replay has no inputs left; live, it requires that nothing more can be
    /// deployed. PvE nodes with a replenish prompt refill the troops instead of ending. Otherwise a
    /// retreat input is queued and handled in a later ProcessQueuedInputs.
    /// </summary>
    private void CheckAllPlayerTroopsDead()
    {
        OwnerType troopOwner = IsDefensiveBattle() ? OwnerType.Owner_Defence : OwnerType.Owner_Offence;
        bool allofMyTroopsDead = (world.tilemap.GetNumTroopsAliveBelongingTo(troopOwner) <= 0);
        if(isCurrentlyReplay) {
            allofMyTroopsDead = allofMyTroopsDead && !outcome.HasInputsRemaining();
        } else {
            allofMyTroopsDead = allofMyTroopsDead && GetNumDeployableTroops() == 0;
        }

        if(IsPVE() && allofMyTroopsDead) {
            Logger.DebugCh(LogChannels.Battle, "All troops dead! " + world.battleNode.nodeTemplate.replenishTroopsPrompt);
            if(ReplenishTroopsIfAvailable()) {
                allofMyTroopsDead = false;
            }
        }

        if(allofMyTroopsDead) {
            RetreatBattleInput retreatInput = new RetreatBattleInput();            
            QueueInput(retreatInput);
        }
    }

    /// <summary>
    /// In defensive battles the player wins once no attacking unit is alive; the state change is
    /// applied at the end of Update.
    /// </summary>
    private void CheckDefensiveBattleWon() {
        if (!IsDefensiveBattle()) {
            return;
        }

        if (world.tilemap.GetNumAttackersAlive() > 0) {
            return;
        }

        QueueState(BattleState.BattleState_PostBattle);
    }

    /// <summary>
    /// In defensive PvE, attackers still waiting to be added hold off the result; otherwise
    /// post-battle is queued, and replenishment is still tried before a retreat is queued.
    /// </summary>
    private void ProcessAllAttackersDead()
    {
        bool allAttackersDead = true;
        if(IsPVE()) {
            if(IsDefensiveBattle()) {
                if(world.tilemap.HasAttackersQueuedForAdd()) {
                    return;
                } else {
                    QueueState(BattleState.BattleState_PostBattle);
                }
            }

            string replenishPromptId = world.battleNode.nodeTemplate.replenishTroopsPrompt;
            Logger.DebugCh(LogChannels.Battle, "No attackers left! " + replenishPromptId);
            if(ReplenishTroopsIfAvailable()) {
                allAttackersDead = false;
            }
        }

        if(allAttackersDead) {
            RetreatBattleInput retreatInput = new RetreatBattleInput();
            QueueInput(retreatInput);
        }
    }

    /// <summary>
    /// Needs both a non-empty prompt id on the node and a matching prompt in the config. When both
    /// exist it shows the prompt, reapplies the node's troop availability and returns true.
    /// </summary>
    private bool ReplenishTroopsIfAvailable() {
        string replenishTroopsPromptId = world.battleNode.nodeTemplate.replenishTroopsPrompt;
        if (!string.IsNullOrEmpty(replenishTroopsPromptId)) {
            com.torvinex.panda.proto.PromptTemplate replenishTroopPrompt = 
                GameManager.instance.gameConfig.GetPromptById(replenishTroopsPromptId);
            if (replenishTroopPrompt != null) {
                Logger.DebugCh(LogChannels.Battle, "Replenishing troops " + replenishTroopsPromptId);
                GameManager.instance.Triggers.ShowPrompt(replenishTroopsPromptId, null);
                ReplenishTroops();
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The battle node writes its troop counts back into this manager's pools.
    /// </summary>
    public void ReplenishTroops() {
        world.battleNode.ApplyPlayerTroopAvailabilityToBattle(this);
    }

    /// <summary>
    /// Advances the battle by one frame. Pre-battle counts down or waits for the first input. The
    /// battle state runs speedMultiplier simulated steps, each using the full timeDelta. A state
    /// queued during the frame is applied only after the switch.
    /// </summary>
    public void Update(float timeDelta)
    {
      if(paused) {
        return;
      }

      switch(currentState)
      {
      case BattleState.BattleState_PreBattle:
	  {
			// Make battle RNG deterministic by setting seed every frame.
			BattleRandomGenerator.GetInstance().SetSeed(0);

			// Only PvP and defensive PvE count down here. Other live PvE battles wait for the
			// player's first input, and the node counts the pre-battle updates so a replay can
			// repeat them.
			if (!IsPVE() || IsDefensiveBattle()) {
				battleTimer -= timeDelta;
			} else if (!isCurrentlyReplay) {
		        BattleNode battleNode = GetBattleNode();
		        if (battleNode != null) {
			        battleNode.NumPrebattleUpdates += 1;
				}
        	}

            if (queuedInputs.Count > 0 || isCurrentlyReplay)
            {
                // A replay repeats the recorded pre-battle updates: the loop runs
                // NumPrebattleUpdates minus one of them and the call after the branch makes up the
                // last. For example, 40 recorded updates give 39 in the loop plus 1.
                if (isCurrentlyReplay) {
                    BattleNode battleNode = GetBattleNode();
                    if (battleNode != null) {
                        int numPrebattleUpdates = battleNode.NumPrebattleUpdates;
                        for (int index = 0; index < numPrebattleUpdates - 1; ++index)
                            world.PreBattleUpdate(timeDelta);
                    }
                }
                QueueState(BattleState.BattleState_Battle);
            }
            else if (battleTimer <= 0f)
            {
                QueueState(BattleState.BattleState_Battle);
            }

            world.PreBattleUpdate(timeDelta);
            break;
		 }
      case BattleState.BattleState_Battle:
		  {
              // Each pass is one simulated step, so speed 3 runs three steps, each with the same
              // timeDelta.
              for( var i = 0; i < speedMultiplier; i++ ) {
                  battleTimeTaken += timeDelta;
                  frameCount++;

                  // Make battle RNG deterministic by setting seed every frame.
                  BattleRandomGenerator.GetInstance().SetSeed(frameCount);

                  // Only PvP counts this timer down during the battle; PvE battles end through
                  // score, retreat or queued states.
                  if (!IsPVE())
                  {
                      battleTimer -= timeDelta;

                  }

                  // Reaching the end only queues post-battle. The remaining steps of this frame
                  // still run, and the state changes after the loop.
                  if( battleTimer <= 0 ) {
                      EndBattleNow();
                  } else if (GetPercentageComplete100() >= 100) {
                      EndBattleNow();
                  }

                  // Recorded inputs for this frame are fed in just before ProcessQueuedInputs, so
                  // they take the same processing path and frame stamp as live inputs.
                  if( isCurrentlyReplay ) {
                      outcome.ReplayInputs(frameCount, this);
                  }

                  ProcessQueuedInputs();

                  world.Update(timeDelta);

                  // Validation runs after the world update, so the snapshot sees this step's
                  // results.
                  DoValidation(timeDelta);

                  // A siege queued by a destroy callback during world.Update starts here, in the
                  // same step.
                  if (queueStartSiegeMode) {
                      StartSiegeMode();
                  }

                  timeSinceSave += timeDelta;
                  if (timeSinceSave > SAVE_PROGRESS_TIME) {
                      timeSinceSave = 0;
                      recorder.SaveProgress();
                  }
              }
			  break;
		    }
      case BattleState.BattleState_PostBattle:
        break;
      default:
        break;
      }

      // Applying the state last means a leaving handler always sees a fully finished frame.
      if( newStateQueued ) {
        newStateQueued = false;
        SetState(queuedState);
      }
    }

    /// <summary>
    /// Adds simulated time and validates once 10 seconds have built up; at 0.033 seconds per step
    /// that is about every 303 steps.
    /// </summary>
    private void DoValidation(float timeDelta) {
        lastValidation += timeDelta;
        if (lastValidation  >= VALIDATION_INTERVAL) {
          PerformValidation();
        }
    }

    /// <summary>
    /// Setting the accumulator to the interval makes the next DoValidation call validate no matter
    /// how small its delta is.
    /// </summary>
    public void ScheduleValidation() {
        lastValidation = VALIDATION_INTERVAL;
    }

    /// <summary>
    /// Takes a stats snapshot and checks the clan and personal perk signatures. The || operators
    /// short-circuit, so once a check fails the later ones are skipped. It returns true when
    /// validation is off or when a mismatch was found and the world allows correction, in which
    /// case a BattleIntervalInput is queued and the outcome marked broken. Every mismatch is
    /// logged, and a feature flag may also restart the game. Otherwise it returns false.
    /// </summary>
    private bool PerformValidation() {
        if (!validation) {
            return true;
        }

        lastValidation = 0;
        if ((world != null && (!world.tilemap.SnapshotStats(outcome.entityStats) || 
            !ValidatePerks(outcome.entityStats))) || !ValidatePersonalPerks(outcome.entityStats)) {
          bool correctable = false;
          if (world.validation) {
            QueueInput(new BattleIntervalInput());
            outcome.broken = true;
            correctable = true;
          }

          string cl = "User " + (GameManager.instance.profile != null ? GameManager.instance.profile.username : "<Profile null>") + " memory hacked - attacker: " + 
              (attackerProfile != null ? attackerProfile.username : "<Attacker Profile Null>") + " and defender: " + (world.ownersProfile != null ? world.ownersProfile.username : "<Owners Profile Null>");

          Logger.ErrorCh(LogChannels.World, ErrorCode.MEMORY_HACK_DETECTED, cl);

          if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.ErrorWhenHackingNonMultiplayer)) {
              GameManager.instance.RestartDueToError(cl, false, ErrorCodeDetails.CreateDetails(ErrorCode.MEMORY_HACK_DETECTED));
          }

          if (correctable) {
              return true;
          }
        }
        return false;
    }

    /// <summary>
    /// The first call stores the current clan perk signature, with its checksum, under CLAN_PERKS.
    /// Later calls rebuild the signature and fail on any difference from the stored one.
    /// </summary>
    private bool ValidatePerks(Dictionary<string, com.torvinex.panda.proto.EntityParamTO> entityStats) {
        if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.ValidatePerks)) {
            com.torvinex.panda.proto.EntityParamTO clanPerkParams = GetClanPerkStats();
            if (entityStats.ContainsKey(CLAN_PERKS)) {
                if (entityStats[CLAN_PERKS].signature != GetClanPerkStats().signature) {
                    Logger.ErrorCh(LogChannels.Battle, ErrorCode.BATTLE_HACKING, "Stats changed on clan perks. Stats Before: " + entityStats[CLAN_PERKS].signature + ", Stats After: " + clanPerkParams.signature);
                    return false;
                }
            } else {
                clanPerkParams.checksum = ChecksumAlgorithm.StrCheckSum(clanPerkParams.signature);
                entityStats[CLAN_PERKS] = clanPerkParams;
            }
        }
        return true;
    }

    private com.torvinex.panda.proto.EntityParamTO GetClanPerkStats() {
        return new com.torvinex.panda.proto.EntityParamTO {lookupId = CLAN_PERKS, signature = GetClanPerkSignature()};
    }

    /// <summary>
    /// Builds ":a:b:c:d" from four perk modifiers: attacking damage and health, then defending
    /// damage and health. Each is written with approxFormat, so the comparison is between formatted
    /// text.
    /// </summary>
    private string GetClanPerkSignature() {
        float attackerDamageModifier = (float)attackerProfile.Perks.GetPerkValue(com.torvinex.panda.proto.ClanPerkType.AttackerDamage, 1);
        float attackerHealthModifier = (float)attackerProfile.Perks.GetPerkValue(com.torvinex.panda.proto.ClanPerkType.AttackerHealth, 1);
        float defenderDamageModifier = (float)world.ownersProfile.Perks.GetPerkValue(com.torvinex.panda.proto.ClanPerkType.DefenderDamage, 1);
        float defenderHealthModifier = (float)world.ownersProfile.Perks.GetPerkValue(com.torvinex.panda.proto.ClanPerkType.DefenderHealth, 1);

        return ":" + NumberFormat.approxFormat(attackerDamageModifier) + ":" + NumberFormat.approxFormat(attackerHealthModifier) + ":" + 
            NumberFormat.approxFormat(defenderDamageModifier) + ":" + NumberFormat.approxFormat(defenderHealthModifier);
    }

    /// <summary>
    /// Works like the clan check under PERSONAL_PERKS, but does nothing when neither side has
    /// personal perks, because GetPersonalPerksStats then returns null.
    /// </summary>
    private bool ValidatePersonalPerks(Dictionary<string, com.torvinex.panda.proto.EntityParamTO> entityStats) {
        if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.ValidatePersonalPerks)) {
            com.torvinex.panda.proto.EntityParamTO personalPerksParam = GetPersonalPerksStats();
            if (personalPerksParam != null) {
                if (entityStats.ContainsKey(PERSONAL_PERKS)) {
                    if (entityStats[PERSONAL_PERKS].signature != GetPersonalPerksStats().signature) {
                        Logger.ErrorCh(LogChannels.Battle, ErrorCode.BATTLE_HACKING, "Stats changed on personal perks. Stats Before: " + entityStats[PERSONAL_PERKS].signature + ", Stats After: " + personalPerksParam.signature);
                        return false;
                    }
                } else {
                    personalPerksParam.checksum = ChecksumAlgorithm.StrCheckSum(personalPerksParam.signature);
                    entityStats[PERSONAL_PERKS] = personalPerksParam;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Returns null when the combined signature is empty, which the caller treats as nothing to
    /// check.
    /// </summary>
    private com.torvinex.panda.proto.EntityParamTO GetPersonalPerksStats() {
        com.torvinex.panda.proto.EntityParamTO personalPerksParam = null;
        string personalPerksSignature = GetPersonalPerkSignature();
        if (!string.IsNullOrEmpty(personalPerksSignature)) {
            personalPerksParam = new com.torvinex.panda.proto.EntityParamTO();
            personalPerksParam.lookupId = PERSONAL_PERKS;
            personalPerksParam.signature = personalPerksSignature;
        }

        return personalPerksParam;
    }

    /// <summary>
    /// Sorts the perk templates ordinally by id, so the signature does not depend on repository
    /// order, then joins the single signatures with ':'.
    /// </summary>
    private static string GetPerkSignatureFromRepo(PersonalPerkRepository perkRepo) {
        List<com.torvinex.panda.proto.PersonalPerkDiffTemplate> perks = perkRepo.GetPerkDiffTemplates();

        perks.Sort(delegate(com.torvinex.panda.proto.PersonalPerkDiffTemplate x, com.torvinex.panda.proto.PersonalPerkDiffTemplate y) { return string.Compare(x.id, y.id, StringComparison.Ordinal); });

        StringBuilder perkSignature = new StringBuilder();
        foreach (com.torvinex.panda.proto.PersonalPerkDiffTemplate diffTemplate in perks) {
            if (perkSignature.Length > 0) {
                perkSignature.Append(":");
            }
            perkSignature.Append(PersonalPerkUtils.CreateSignature(diffTemplate));
        }

        return perkSignature.ToString();
    }

    /// <summary>
    /// The first part comes from the current GameManager profile and the second from the defending
    /// world's owner. A ':' is put between them only when both are non-empty: "a" and "b" give
    /// "a:b", while "a" and an empty part give "a".
    /// </summary>
    private string GetPersonalPerkSignature() {
        string attackerSignature = GetPerkSignatureFromRepo(GameManager.instance.profile.PerkRepository);
        string defenderSignature = null;

        if (GetDefenderProfile() != null) {
            defenderSignature = GetPerkSignatureFromRepo(GetDefenderProfile().PerkRepository);
        }

        StringBuilder personalPerkSignature = new StringBuilder();
        if (!string.IsNullOrEmpty(attackerSignature)) {
            personalPerkSignature.Append(attackerSignature);
        }
        if (!string.IsNullOrEmpty(attackerSignature) && !string.IsNullOrEmpty(defenderSignature)) {
            personalPerkSignature.Append(":");
        }
        if (!string.IsNullOrEmpty(defenderSignature)) {
            personalPerkSignature.Append(defenderSignature);
        }
        return personalPerkSignature.ToString();
    }

    /// <summary>
    /// Only queues the state; the battle ends at the end of the current Update.
    /// </summary>
    public void EndBattleNow() {
        QueueState(BattleState.BattleState_PostBattle);
    }
    
    /// <summary>
    /// Adds up everything still deployable. When a PvE node disallows own troops, the regular
    /// pools, bonus camps, donated troops and heroes are skipped. Free and siege troops are always
    /// counted. CheckAllPlayerTroopsDead only asks whether the total is zero.
    /// </summary>
    public int GetNumDeployableTroops(bool includeSpells = true) {
        int numTroopsAvailable = 0;

        bool hasTroopsToDeploy = true;
        if(IsPVE() && world.battleNode.nodeTemplate.disallowOwnTroops == 1) {
            hasTroopsToDeploy = false;
        }

        if(hasTroopsToDeploy) {
            foreach(KeyValuePair<string, int> troopPair in troopAvailability)
            {
                // Without spells, only troops whose template is found and has isSpell 0 are
                // counted.
                if (!includeSpells)
                {
                    TroopTemplate troopTemplate = GameManager.instance.gameConfig.getTroopTemplate(troopPair.Key, false);
                    if (troopTemplate != null && troopTemplate.isSpell == 0)
                    {
                        numTroopsAvailable += troopPair.Value;
                    }
                }
                else
                {
                    numTroopsAvailable += troopPair.Value;
                }
            }

            List<CampTroops> campBonuses = attackerProfile.GetBonusTroops();
            if(campBonuses != null && campBonuses.Count > 0) {
                // Without camp splitting all bonus camps count as one group; with splitting, each
                // unused camp counts, so 3 camps with 1 used add 2.
                if(!GameManager.instance.IsCampSplittingActive()) {
                    if(!HasSpentBonusAttackingTroops()) {
                        numTroopsAvailable+= 1;
                    }
                } else {
                    int numBonusesAvailable = campBonuses.Count - spentBonusAttackingTroops;
                    if(numBonusesAvailable > 0) {
                        numTroopsAvailable += numBonusesAvailable;
                    }
                }
            }

            List<TroopTemplate> donatedTroops = attackerProfile.GetDonatedTroopTemplates();
            if(donatedTroops != null && donatedTroops.Count > 0 && !HasSpentDonatedAttackingTroops()) {
                numTroopsAvailable+= 1;
            }

            // The intention of 'deployable' in this context is the hero is *able* to be used at the current time - the battle panel with hero cost will only be available if this is true.
            List<OwnedHero> selectedHeroes = attackerProfile.GetSelectedHeroes();
            if(selectedHeroes != null){
                foreach(OwnedHero hero in selectedHeroes){
                    if (hero != null && hero.IsAvailableForBattle() && !HasSpentHero(hero.GetHeroId())) {
                        numTroopsAvailable += 1;
                    }
                }
            }
        }

        foreach(KeyValuePair<string, int> troopPair in freeTroopAvailability) {
            numTroopsAvailable += troopPair.Value;
        }

        foreach(KeyValuePair<string, int> troopPair in siegeTroopAvailability) {
            numTroopsAvailable += troopPair.Value;
        }

        return numTroopsAvailable;
    }

    /// <summary>
    /// Swaps in a fresh queue before iterating, so inputs queued while these are applied wait for
    /// the next step instead of changing the list being walked. Every input is recorded, but only
    /// accepted ones enter the replay list.
    /// </summary>
    public void ProcessQueuedInputs()
    {
        List<BattleInput> localQueue = queuedInputs;
        queuedInputs = new List<BattleInput>();

        foreach(BattleInput input in localQueue) {
            input.frameNumber = frameCount;
            recorder.RecordInput(input);
            if (input.InputToBattle(this))
                inputs.Add(input);
        }
    }

    /// <summary>
    /// Leaving the battle state flushes inputs, checks replay sync, ends the world, and either
    /// builds and saves the outcome or just attaches the replay. The world is then paused.
    /// </summary>
    public void ProcessLeavingState(BattleState state)
    {
        switch(state)
        {
        case BattleState.BattleState_PreBattle:
          break;
        case BattleState.BattleState_Battle:
          //process any pending inputs before the battle ends
          if(PerformValidation()) {
          ProcessQueuedInputs();
          }

          //validate the battle against the recorded play.
          if (isCurrentlyReplay && !IsBattleRecovery() && !recovering && !simulator)
        {
            int expectedDamage = outcome.percentageComplete;
            int actualDamage = (int)GetPercentageComplete100();
            int damageDifference = Math.Abs(expectedDamage - actualDamage);

            // Differences under 6 points are tolerated; for example, 72 expected against 67 actual
            // is not reported, while 66 would be.
            if (outcome.outcomeKnown && damageDifference >= 6) {
                // Tolerate a slight difference in damage to account for unsynchronised frame rates between client/server, as this shouldn't matter on replays.
                string moreInfo = "Replay out of sync:\n";
                moreInfo += "Expected damage: " + expectedDamage + " actual: " + actualDamage + "\n";
                moreInfo += "Attacker: " + attackerProfile.username + " " + attackerProfile.clide + "\n";
                moreInfo += "Defender: " + GetDefenderProfile().username + " " + GetDefenderProfile().clide + "\n";
                UserProfile currentUser = GameManager.instance.profile;
                if (currentUser != null) {
                    moreInfo += "Replay being watched by: " + currentUser.username + " " + currentUser.clide + "\n";
                }
                NamedErrorParameter attackerParam = new NamedErrorParameter() {
                    name = "attacker",
                    value = attackerProfile.clide                            
                };

                Logger.ErrorCh(LogChannels.Battle, ErrorCode.REPLAY_OUT_OF_SYNC, moreInfo, attackerParam);
            }
        }

          world.EndBattle();

          // Live battles, recoveries and simulator runs produce an outcome. A live PvP battle
          // against oneself only attaches the input replay and is not saved.
          if (!isCurrentlyReplay || recovering || simulator) {
              if (!outcome.IsBattleSelf() ||
                    IsPVE() || simulator) {
                  //if this is pve, send outcome immediately
                  recorder.EndOfBattle();
                  BuildOutcome();

                  if (!simulator && !recovering) {
                      SaveOutcome();
                  }
              } else {
                  outcome.inputReplay   = new BattleInputReplay(inputs,
                      initialAttackState, initialDefenseState);
              }

              // Setting this after the live battle makes later calls such as SpendTroop and
              // CanDeployTroopType behave as in a replay.
              isCurrentlyReplay = true;  //we're done playing live now, so the replay should be considered live (takes overhead off battle)
          }
          world.Pause(true);
          break;
        case BattleState.BattleState_PostBattle:
          break;
        default:
          break;
        }
    }

    /// <summary>
    /// Sets up each state. Pre-battle sends the "opened" analytics and starts the world's
    /// pre-battle. Battle validates, records the start, resets the timers and starts the replay or
    /// the "started" analytics. Post-battle sets win and loss states, removes projectiles and calls
    /// OnPostBattle.
    /// </summary>
    public void ProcessEnteringState(BattleState state)
    {
        switch(state)
        {
        case BattleState.BattleState_PreBattle:
        {
            Dictionary<string, System.Object> analyticParams = GetPreBattleParams(false);
            if (IsPVE()) {
                Analytics.TrackEvent(Analytics.PVE_EVENT, analyticParams);
            } else {
                Analytics.TrackEvent(Analytics.PVP_EVENT, analyticParams);
            }
            world.StartPreBattle();
            break;
        }
        case BattleState.BattleState_Battle:
          // This first validation in the battle stores the perk signatures that later checks
          // compare against.
          PerformValidation();

          // Only live PvP battles that are not self battles or recoveries are recorded. The
          // collectable pick goes in as an input, so it is recorded and replayed like any player
          // action.
          if (!IsPVE() && !outcome.IsBattleSelf() && !recovering && !isCurrentlyReplay) {
              recorder.RecordStartOfBattle(outcome, initialAttackState, initialDefenseState);
              if (outcome.stolenCollectable != null && outcome.stolenCollectable.collectable != null) {
                  SelectStolenCollectableBattleInput pickCollectableInput = new SelectStolenCollectableBattleInput(outcome.stolenCollectable.collectable.id);
                  QueueInput(pickCollectableInput);
              }
          }

          world.StartBattle();
          // Any pre-battle time left over is dropped; the battle always starts from the full
          // battleTime.
          battleTimer = GameManager.instance.gameConfig.globalSettings.battleTime;
          battleTimeTaken = 0;

          if(isCurrentlyReplay) {
            outcome.StartReplay();
          } else {
            Dictionary<string, System.Object> analyticParams = GetPreBattleParams(true);
            if(IsPVE()) {
                Analytics.TrackEvent(Analytics.PVE_EVENT, analyticParams);
                Analytics.TrackEvent(Analytics.PVE_STARTED_EVENT, analyticParams);
                Analytics.TrackEvent(Analytics.PVE_STARTED_EVENT + "." + GetBattleNode().nodeTemplate.id, analyticParams);
            } else {
                Analytics.TrackEvent(Analytics.PVP_EVENT, analyticParams);
                Analytics.TrackEvent(Analytics.PVP_STARTED_EVENT, analyticParams);
            }
          }
          break;
        case BattleState.BattleState_PostBattle:
          // Any star counts as a win for the player's side. In defensive PvE that side is the
          // defence, so its troops get the win state; otherwise the attacking troops do.
          int starsEarned = GetStarsEarned();
          bool round = starsEarned > 0;
          TileEntityStateType win_state = round ? TileEntityStateType.TileEntityState_BattleWon : TileEntityStateType.TileEntityState_BattleLost;
          TileEntityStateType lose_state = round ? TileEntityStateType.TileEntityState_BattleLost : TileEntityStateType.TileEntityState_BattleWon;

          if (IsPVE() && IsDefensiveBattle()) {
              List<TileEntity> defendingEntities = world.tilemap.FindDefendingTroops(false);
              foreach (TileEntity entity in defendingEntities) {
                  entity.SetState(win_state);
              }
              List<TileEntity> attackerEntities = world.tilemap.FindAttackingTroops(false);
              foreach (TileEntity entity in attackerEntities) {
                  entity.SetState(lose_state);
              }
          } else {
              List<TileEntity> attackerEntities = world.tilemap.FindAttackingTroops(true);
              foreach (TileEntity entity in attackerEntities) {
                  entity.SetState(win_state);
              }

              List<TileEntity> defendingEntities = world.tilemap.FindDefendingTroops(false);
              foreach (TileEntity entity in defendingEntities) {
                  entity.SetState(lose_state);
              }
          }

          // Projectiles still in flight are destroyed at once, so they cannot deal damage after
          // the result is set.
          List<TileEntity> projectiles = world.tilemap.FindProjectiles();
          foreach (TileEntity entity in projectiles) {
              entity.ImmediateDestroy();
          }           

          if (OnPostBattle != null) {
              OnPostBattle(outcome);
          }
          break;
        default:
          break;
        }
    }

    /// <summary>
    /// Overwrites any state queued earlier in the frame; only the last one is applied.
    /// </summary>
    public void QueueState(BattleState nextState) {
        queuedState = nextState;
        newStateQueued = true;
    }

    /// <summary>
    /// Runs the leaving handler for the old state before switching, then the entering handler for
    /// the new one.
    /// </summary>
    private void SetState(BattleState newState) {
        ProcessLeavingState(currentState);
        currentState = newState;      
        ProcessEnteringState(currentState);
    }

    /// <summary>
    /// Clamps to 1–4; for example, 3 plus 2 gives 4, and 2 minus 5 gives 1.
    /// </summary>
    public void IncSpeed(int increment)
    {
        speedMultiplier = speedMultiplier + increment;
        speedMultiplier = Math.Max(1, Math.Min(speedMultiplier, 4) );
    }

    public BattleState GetState() 
    {
        return currentState;
    }
    
    public float GetTimer() 
    {
        return battleTimer;
    }

    /// <summary>
    /// Falls back to 0 when there is no world.
    /// </summary>
    public float GetPercentageComplete100() 
    {
        if (cheatPercentageComplete > 0) {
          return cheatPercentageComplete;
        }
        float percentageComplete = 0;
        if (world != null) {
            percentageComplete = world.GetScorePercentage();
        }
        return percentageComplete;
    }

    /// <summary>
    /// Unknown troop types are ignored rather than added.
    /// </summary>
    public void ChangeTroopTypeAvailable(string type, int val) 
    {
        if(troopAvailability.ContainsKey(type))
        {
            troopAvailability[type] += val;                        
        }
    }

    /// <summary>
    /// Adds to an existing id and raises OnMoreTroopsAdded; for a new id it stores val as the count
    /// and raises OnNewTroopTypeAdded.
    /// </summary>
    public void ChangeFreeTroopTypeAvailable(string troopid, int val) {

        if(freeTroopAvailability.ContainsKey(troopid)) {
            freeTroopAvailability[troopid] += val;

            if (OnMoreTroopsAdded != null) {
                OnMoreTroopsAdded(troopid, val);
            }
        } else {
            freeTroopAvailability[troopid] = val;
            if (OnNewTroopTypeAdded != null) {
                OnNewTroopTypeAdded(troopid, val);
            }
        }                     
    }

    public void ChangeSiegeTroopTypeAvailable(string type, int val) {
        //to stop insane loops putting out 100000 troops.
        if(siegeTroopAvailability.ContainsKey(type) && siegeTroopAvailability[type] < 1000) {
            siegeTroopAvailability[type] += val;
        }
    }

    /// <summary>
    /// Skipped during a replay unless recovering, so replays leave the pools alone. Only regular
    /// troops are added to the outcome's troopsSpent.
    /// </summary>
    public void SpendTroop(string id, string type, int quantity, SpendTroopType spendType) {
        if (!isCurrentlyReplay || recovering) {   
            if (spendType == SpendTroopType.Free) {
                ChangeFreeTroopTypeAvailable(id, -quantity);
            } else if (spendType == SpendTroopType.Regular) {
                ChangeTroopTypeAvailable(id, -quantity);
                outcome.SpendTroop(id, quantity);
            } else if (spendType == SpendTroopType.Siege) {
                ChangeSiegeTroopTypeAvailable(id, -quantity);
            }
        }
    }

    public void SetTroopTypeAvailable(string type, int quantity)
    {
        troopAvailability[type] = quantity;
    }

    /// <summary>
    /// Stores the variation next to the count and raises OnMoreTroopsAdded even when the id is new.
    /// </summary>
    public void SetFreeTroopTypeAvailable(TroopCountAndVariation troop) {
        string id = troop.template.id;
        freeTroopAvailability[id] = troop.count;
        freeTroopVariationMap[id] = troop.variation;

        if (OnMoreTroopsAdded != null) {
            OnMoreTroopsAdded(id, troop.count);
        }
    }

    public void SetSiegeTroopTypeAvailable(string type, int quantity) {
        siegeTroopAvailability[type] = quantity;
    }

    /// <summary>
    /// Subtracts add-unit inputs for this type that are still queued, because those troops are not
    /// spent until the queue is processed; 5 available with 2 pending gives 3. Unknown types give
    /// 0.
    /// </summary>
    public int GetTroopTypeAvailable(string type) 
    {
        if(troopAvailability.ContainsKey(type)) {

            int actualTroopAvailability = troopAvailability[type];

            // Count add unit input for troops pending deployment.
            int numPendingTroops = 0;
            foreach (BattleInput input in queuedInputs) {
                if (DoesInputAddUnit(input, type)) {
                    numPendingTroops++;
                }
            }

            // Subtract pending troops
            actualTroopAvailability -= numPendingTroops;
            return actualTroopAvailability;
        }
        return 0;
    }

    /// <summary>
    /// Only AddUnitBattleInput with the same UnitId matches, and each match counts as one troop.
    /// </summary>
    private bool DoesInputAddUnit(BattleInput input, string type) {
        string inputUnitId = null;
        AddUnitBattleInput addInput = input as AddUnitBattleInput;
        if (addInput != null) {
            inputUnitId = addInput.UnitId;
        }
        return inputUnitId != null && inputUnitId == type;
    }

    public int GetFreeTroopTypeAvailable(string type) 
    {
        if(freeTroopAvailability.ContainsKey(type)) {
            return freeTroopAvailability[type];
        }
        return 0;
    }

    public EntityVariationTemplateWrapper GetFreeTroopTypeVariation(string type) {
        if (freeTroopVariationMap.ContainsKey(type)) {
            return freeTroopVariationMap[type];
        }
        return null;
    }

    public int GetSiegeTroopTypeAvailable(string type) {
        if(siegeTroopAvailability.ContainsKey(type)) {
            return siegeTroopAvailability[type];
        }
        return 0;
    }    
        
    /// <summary>
    /// Replays and simulator runs can deploy anything. Spend types without their own branch, such
    /// as hero and enemy-trigger spends, are also allowed.
    /// </summary>
    public bool CanDeployTroopType(string type, SpendTroopType spendType) 
    {
       if(isCurrentlyReplay || simulator) {
            return true;
        } else if(spendType == SpendTroopType.Regular) {
            return GetTroopTypeAvailable(type) > 0;
        } else if(spendType == SpendTroopType.Donated) {
            return !HasSpentDonatedAttackingTroops();
        } else if(spendType == SpendTroopType.Free) {
            return GetFreeTroopTypeAvailable(type) > 0;
        } else if(spendType == SpendTroopType.Siege) {
            return GetSiegeTroopTypeAvailable(type) > 0;
        } else if(spendType == SpendTroopType.Bonus) {
            return !HasSpentBonusAttackingTroops();
        }
        return true;
    }

    /// <summary>
    /// Fills the outcome from the final world state: score, stars, honour and war points, loot,
    /// castle damage, destroyed buildings, hero health, skill XP and version data.
    /// </summary>
    public void BuildOutcome() 
    {
        int percentageComplete = (int)GetPercentageComplete100();
        outcome.percentageComplete = percentageComplete;
        outcome.inputReplay                         = new BattleInputReplay(inputs,
            initialAttackState, initialDefenseState);

        int starsEarned = GetStarsEarned();
        outcome.stars = starsEarned;

        int starting_honour = attackerProfile.honour;
        float potentialHonourGain = outcome.potentialHonourGain;
        int potentialWpGain = outcome.potentialWarPointsGain + outcome.potentialWarPointsBonus;

        // Zero stars apply the loss values. One or two stars give a share of the honour, for
        // example 30 × 2 / 3 = 20. War points then use the configured comma list, indexed by star
        // count, when it has more than two entries; for example, 25 × 0.6 floors to 15, and any
        // result of zero or less becomes 1. Three stars keep the full gain plus bonus.
        if( starsEarned == 0 ) {
            potentialHonourGain = outcome.potentialHonourLoss;
            potentialWpGain = outcome.potentialWarPointsLoss;
        } else if(starsEarned < 3) {
            potentialHonourGain       /=3.0f;
            potentialHonourGain       *=starsEarned;

            string percents = GameManager.instance.gameConfig.globalSettings.warPointGainPercentages;
            List<float> percentList = StringUtils.SplitToFloatByComma(percents);
            if (percentList.Count > 2) {
                potentialWpGain = Mathf.FloorToInt(potentialWpGain * percentList[starsEarned]);
                if (potentialWpGain <= 0) {
                    potentialWpGain = 1;
                }
            }
        }

        outcome.defenceHonour = GetDefenderProfile().honour;
        outcome.attackTrophiesEarned = (int)SAMath.Round (potentialHonourGain);
        outcome.attackWarPointsEarned = potentialWpGain;
        outcome.attackHonour = starting_honour;
        outcome.SetResourcesStolen(GetResourceStolen()); 
        outcome.spentDonatedAttackingTroops = spentDonatedAttackingTroops;
        outcome.spentDonatedDefendingTroops = world.defenceTroopsWereUsed;
        outcome.spentBonusTroops = HasSpentBonusAttackingTroops();
        TileEntity commandCenter = world.tilemap.commandCenter;
        // The castle counts as destroyed when there is no command centre, its health is zero or
        // less, it is a decoration, or the battle is defensive.
        outcome.castleDestroyed = ((commandCenter == null) || commandCenter.GetHealth() <= 0 || commandCenter.entityType == EntityType.EntityType_Decoration || IsDefensiveBattle());
        // With no command centre the damage ratio is 1.
        outcome.castleDamageRatio = 1f - (commandCenter != null ?  commandCenter.HealthRatio() : 0);
        outcome.SetTrapsLeft(world.tilemap.GetTrapsRemaining());
        outcome.stolenCollectable = CollectableRewardPicker.AwardCollectablePostBattle(outcome, outcome.stolenCollectable,
            world.forcedCollectionId);

        // Every destroyed defence entity that is not a unit is listed by id.
        foreach(TileEntity entity in destroyedEntities) {
            if(entity.owner == OwnerType.Owner_Defence && entity.entityType != EntityType.EntityType_Unit) {
                outcome.buildingsDestroyed.Add(entity.GetId());
            }
        }

        // Stored as the number of simulated steps, not seconds.
        outcome.timeTaken           = frameCount;
        outcome.clientVersion       = "15";       //version of battle sim that was used for this battle
        outcome.contentVersion      = GameManager.instance.gameConfig.globalSettings.battleContentVersion;
        outcome.contentTime         = GameManager.instance.contentTime;

        // Territory clan points use the current GameManager profile's clan id and the war points
        // worked out above.
        if (outcome.TerritoryNode != null) {
            outcome.TerritoryNode.AddClanPoints(GameManager.instance.profile.GetClanId(), potentialWpGain);
        }

        // Surviving heroes record their rounded remaining health; destroyed ones were already
        // given 0 in EntityDestroyed.
        foreach (TileEntity entity in world.tilemap.FindAttackingTroops(true)) {
            string heroId = entity.GetHeroId();
            if(!string.IsNullOrEmpty(heroId)) {
                outcome.SetHeroDamage(entity.owner, heroId, SAMath.RoundToInt(entity.GetHealth()));
            }
        }

        foreach (TileEntity entity in world.tilemap.FindDefendingTroops(true)) {
            string heroId = entity.GetHeroId();
            if(!string.IsNullOrEmpty(heroId)) {
                outcome.SetHeroDamage(entity.owner, heroId, SAMath.RoundToInt(entity.GetHealth()));
            }
        }

	    if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.EarningSkillXP)) {
		    outcome.skillXpEarned = GetSkillXpEarned();
	    }

        mostRecentOutcome = outcome;
    }

	/// <summary>
	/// Scales the maximum by the percentage: 150 at 37% gives 55.5, truncated to 55. Any positive
	/// amount gives at least 1, so 2 at 10% gives 1; 0% gives 0.
	/// </summary>
	private int GetSkillXpEarned() {
		if (!GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.EarningSkillXP)) {
			return 0;
		}
		float percentageComplete = outcome.percentageComplete;
		float maximumSkillXpGain = outcome.attackerMaximumSkillXpGain;
		float skillXp = (maximumSkillXpGain * percentageComplete) / 100f;
		return skillXp > 0 ? Math.Max((int)skillXp, 1) : 0;
	}

    /// <summary>
    /// A defensive battle with no attacking units alive gives 3 stars. The castle counts as dead
    /// when there is no command centre or it is among the destroyed entities. PvE gives no stars
    /// until the castle is dead; puzzle nodes then give 3, and other nodes use the same algorithm
    /// as PvP.
    /// </summary>
    public int GetStarsEarned() {
        int numStars = 0;

        if (IsDefensiveBattle() && world.tilemap.GetNumAttackersAlive() == 0) {
            return 3;
        }

        int percentageComplete = (int)GetPercentageComplete100();
        bool castleIsDead = world.tilemap.commandCenter == null || (destroyedEntities != null && destroyedEntities.Contains(world.tilemap.commandCenter));
        if(!IsPVE()) {
            numStars = BattleResultAlgorithm.GetStarsEarned(percentageComplete, castleIsDead, GameManager.instance.gameConfig);
        } else {
            if(castleIsDead) {
                BattleNode battleNode = GetBattleNode();

                if(NodeTemplateHelper.HasTag(battleNode.nodeTemplate, "puzzle")) {
                    // Puzzles are a special case where destroying the main target will give 3 stars.
                    numStars = 3;
                } else {
                    numStars = BattleResultAlgorithm.GetStarsEarned(percentageComplete, castleIsDead, GameManager.instance.gameConfig);
                }
            }
        }

        return numStars;
    }

    /// <summary>
    /// Stays null until a qualifying defence entity is destroyed.
    /// </summary>
    private Nullable<Vector3> lastBuildingDestroyPosition;

    public Nullable<Vector3> GetLastBuildingDestroyPosition() {
        return lastBuildingDestroyPosition;
    }

    /// <summary>
    /// PvP outcomes are sent as a SaveBattleResult command and the cached audit changes are
    /// flushed; PvE outcomes go to the battle node. PvE victory is judged by castleDestroyed and
    /// PvP victory by stars. The troops spent are also stored in PlayerPrefs as JSON.
    /// </summary>
    public void SaveOutcome() 
    {
        // The analytics parameters are built before the outcome is handed on, so they reflect the
        // state at the end of the battle.
        Dictionary<string, System.Object> analyticParams = GetBattleParams(outcome.castleDestroyed);
		//battleNode will only be set in PvE mode
        if(world.battleNode == null) {
            SaveBattleResult battleResultCmd = new SaveBattleResult(outcome);
            battleResultCmd.execute();
            GameManager.instance.SendCachedAuditChanges();
        } else {
			world.battleNode.CompletedBattle(outcome);
		}
        foreach(KeyValuePair<string, int> troop in outcome.troopsSpent) {
            Dictionary<string, System.Object> troopParams = new Dictionary<string, System.Object>();
            troopParams.Add(Analytics.ITEM_ID_PARAM, troop.Key);
            troopParams.Add(Analytics.QUANTITY_PARAM, troop.Value);

            Analytics.TrackEvent(Analytics.BATTLE_TROOP_CONSUMED_EVENT, troopParams);
        }

        if (outcome != null && outcome.troopsSpent != null) {
            string troops = JsonWrapper.Serialize(outcome.troopsSpent, null, true);
            if (!string.IsNullOrEmpty(troops)) {
                PlayerPrefs.SetString(Constants.PREF_LAST_TROOPS, troops);
            }
        }

        if (IsPVE()) {
            Analytics.TrackEvent(Analytics.PVE_EVENT, analyticParams);
            outcome.battleNodeId = world.battleNode.nodeTemplate.id;
            if (outcome.castleDestroyed) {
                Analytics.TrackEvent(Analytics.PVE_VICTORY_EVENT, analyticParams);
                Analytics.TrackEvent(Analytics.PVE_VICTORY_EVENT + "." + world.battleNode.nodeTemplate.id, analyticParams);
                Achievements.TrackEvent(Constants.WIN_BATTLE, NodeTemplateHelper.IsFakeHonorNode(this.GetBattleNode().nodeTemplate) ? Analytics.PVP_EVENT : Analytics.PVE_EVENT, 1);
            } else {
                Analytics.TrackEvent(Analytics.PVE_LOSS_EVENT);
                Analytics.TrackEvent(Analytics.PVE_LOSS_EVENT + "." + world.battleNode.nodeTemplate.id, analyticParams);
            }
        } else {
            Analytics.TrackEvent(Analytics.PVP_EVENT, analyticParams);
            if (outcome.stars > 0) {
                Analytics.TrackEvent(Analytics.PVP_VICTORY_EVENT, analyticParams);
                Achievements.TrackEvent(Constants.WIN_BATTLE, Analytics.PVP_EVENT, 1);
            } else {
                Analytics.TrackEvent(Analytics.PVP_LOST_EVENT, analyticParams);
                // A PvP loss after spending at most 5 troops also sends the honour-down event.
                if (outcome.GetNumberOfTroopsSpent() <= 5) {
                    Analytics.TrackEvent(Analytics.PVP_HONOUR_DOWN_EVENT, analyticParams);
                }
            }
        }

        if (outcome.stolenCollectable != null) {
            string collectableType = outcome.stolenCollectable.stolen ? Constants.COLLECTION_WHICH_STOLEN : Constants.COLLECTION_WHICH_RANDOM;
            Dictionary<string, System.Object> collectionParams = new Dictionary<string, System.Object>();
            collectionParams.Add(Constants.COLLECTION_TYPE, collectableType);
            Analytics.TrackEvent(Analytics.COLLECTION_ITEM_GAINED_EVENT, collectionParams);
        }
    }

    /// <summary>
    /// starting picks "started" when the battle state is entered and "opened" for the pre-battle
    /// state.
    /// </summary>
    private Dictionary<string, System.Object> GetPreBattleParams(bool starting) {
        Dictionary<string, System.Object> analyticParams = new Dictionary<string, System.Object>();
        analyticParams[Analytics.PLAYER_HONOR_PARAM] = attackerProfile.honour;

        string attackingOrDefending = "opened";
        if (starting) {
            attackingOrDefending = "started";
        }
        if (IsPVE()) {
            string pveNode = GetBattleNode().nodeTemplate.id;
            analyticParams[Analytics.PVE_NODE_PARAM] = pveNode;

            var nodeProgress = GameManager.instance.profile.NodeProgression.GetNodeProgress(pveNode);
            bool wasTheNodeCompleted = nodeProgress != null && nodeProgress.completed;
            analyticParams[Analytics.PVE_NODE_PREVIOUSLY_COMPLETED] = wasTheNodeCompleted;
            analyticParams[Analytics.PVE_NODESEQ_PARAM] = GetBattleNode().nodeTemplate.sortOrder;
            analyticParams[Analytics.PVE_TYPE_PARAM] = attackingOrDefending;
            analyticParams[Analytics.PVE_NODE_TYPE_PARAM] = Analytics.BATTLE_VALUE_BATTLE;
            analyticParams[Analytics.TROOP_SPACE] = "" + GameManager.instance.profile.GetTroopCap();
        } else {
            analyticParams[Analytics.OPPONENT_CASTLE_PARAM] = defenderCastleLevel;
            analyticParams[Analytics.OPPONENT_HONOR_PARAM] = GetDefenderProfile().honour;
            analyticParams[Analytics.OPPONENT_CLIDE_PARAM] = GetDefenderProfile().clide;
            analyticParams[Analytics.PVP_TYPE_PARAM] = attackingOrDefending;

            if(GameManager.HasInstance() && GameManager.instance.profile != null) {
                analyticParams[Analytics.LEAGUE_START_PARAM] = GameManager.instance.profile.GetLeagueStartTime();
                analyticParams[Analytics.LEAGUE_END_PARAM] = GameManager.instance.profile.GetLeagueEndTime();
                analyticParams[Analytics.LEAGUE_ID_PARAM] = GameManager.instance.profile.GetLeagueId();
            }
        }

        return analyticParams;
    }

    /// <summary>
    /// won receives castleDestroyed from SaveOutcome. Territory war parameters are merged in when
    /// the world has a forced territory node.
    /// </summary>
    private Dictionary<string, System.Object> GetBattleParams(bool won) {
        Dictionary<string, System.Object> analyticParams = new Dictionary<string, System.Object>();
        analyticParams[Analytics.PLAYER_HONOR_PARAM] = attackerProfile.honour;
        analyticParams[Analytics.BATTLE_TIME] = battleTimeTaken;
        analyticParams[Analytics.JADE_LOOTED_PARAM] = outcome.GetTotalResourceStolen(ResourceTypes.Solid);
        analyticParams[Analytics.ESSENCE_LOOTED_PARAM] = outcome.GetTotalResourceStolen(ResourceTypes.Liquid);
        analyticParams[Analytics.TROOPS_DEPLOYED_PARAM] = outcome.GetTroopSpaceOfTroopsSpent();
        analyticParams[Analytics.STARS_PARAM] = outcome.stars;
        analyticParams[Analytics.DAMAGE_PARAM] = outcome.percentageComplete;

        float roi = CalcReturnOnInvestment();
        analyticParams[Analytics.BATTLE_ROI] = roi;
        analyticParams[Analytics.PVP_GHOST_FLAG] = world.ghost;
        
        string wonOrLost = "loss";
        if (won) {
            wonOrLost = Analytics.VICTORY;
        }
        if (IsPVE()) {
            analyticParams[Analytics.PVE_NODE_PARAM] = GetBattleNode().nodeTemplate.id;
            var nodeProgress = GameManager.instance.profile.NodeProgression.GetNodeProgress(GetBattleNode().nodeTemplate.id);
            bool wasTheNodeCompleted = nodeProgress != null && nodeProgress.completed;
            analyticParams[Analytics.PVE_NODE_PREVIOUSLY_COMPLETED] = wasTheNodeCompleted;
            string firstPveType = "";
            analyticParams[Analytics.PVE_TYPE_PARAM] = firstPveType;
            analyticParams[Analytics.PVE_NODESEQ_PARAM] = GetBattleNode().nodeTemplate.sortOrder;
            analyticParams[Analytics.PVE_TYPE_PARAM] = wonOrLost;
            analyticParams[Analytics.TROOP_SPACE] = "" + GameManager.instance.profile.GetTroopCap();
        } else {
            analyticParams[Analytics.OPPONENT_CASTLE_PARAM] = defenderCastleLevel;
            UserProfile defender = GetDefenderProfile();
            analyticParams[Analytics.OPPONENT_HONOR_PARAM] = defender.honour;
            analyticParams[Analytics.OPPONENT_CLIDE_PARAM] = defender.clide;
            analyticParams[Analytics.PVP_OPP_ALLIANCE_ID] = defender.GetClanId();
            analyticParams[Analytics.HONOR_CHANGE_PARAM] = outcome.attackTrophiesEarned;
            if (outcome.attackWarPointsEarned != 0) {
                analyticParams[Analytics.WARPOINT_CHANGE_PARAM] = outcome.attackWarPointsEarned;
            }
            analyticParams[Analytics.PVP_TYPE_PARAM] = wonOrLost;

            if(GameManager.HasInstance() && GameManager.instance.profile != null) {
                analyticParams[Analytics.LEAGUE_START_PARAM] = GameManager.instance.profile.GetLeagueStartTime();
                analyticParams[Analytics.LEAGUE_END_PARAM] = GameManager.instance.profile.GetLeagueEndTime();
                analyticParams[Analytics.LEAGUE_ID_PARAM] = GameManager.instance.profile.GetLeagueId();
            }

            analyticParams[Analytics.SKILL_XP_EARNED] = GetSkillXpEarned();
			analyticParams[Analytics.SKILL_XP_REQUIRED] = GameManager.instance.profile.SkillPoints.GetRemainingSkillXpUntilNextSkillPoint();
			analyticParams[Analytics.SKILL_POINTS_TOTAL] = GameManager.instance.profile.SkillPoints.GetTotalEarnedSkillPoints();
			analyticParams[Analytics.SKILL_POINTS_AVAILABLE] = GameManager.instance.profile.SkillPoints.SkillPointsAvailable;
        }

        if (!string.IsNullOrEmpty(world.forcedTerritoryNodeId)) {
            analyticParams = TerritoryWarHelper.GetAnalyticParams(true, world.forcedTerritoryNodeId, true, true, true, true, true, analyticParams);
        }

        return analyticParams;
    }

    /// <summary>
    /// Total loot divided by the total purchase cost of spent troops; 3000 stolen against 10 troops
    /// at 100 each gives 3. With no known cost, the raw loot total is returned.
    /// </summary>
    private float CalcReturnOnInvestment() {
        // Return on investment is total resources stolen / total cost of troops spent.
        float totalSpentPrice = 0;
        if (outcome != null && outcome.troopsSpent != null) {
            foreach (KeyValuePair<string, int> troopEntry in outcome.troopsSpent) {
                TroopTemplate template = GameManager.instance.gameConfig.getTroopTemplate(troopEntry.Key, false);
                if (template != null) {
                    totalSpentPrice += template.purchaseCost.amount * troopEntry.Value;
                }
            }
        }

        float roi = 0;
        if (outcome != null) {
            roi = outcome.GetTotalResourceStolen(ResourceTypes.Liquid) + outcome.GetTotalResourceStolen(ResourceTypes.Solid);
        }
        if (totalSpentPrice > 0) {
            roi = roi / totalSpentPrice;
        }

        return roi;
    }

    /// <summary>
    /// One dictionary per ResourceTypes value, each mapping a building id to the amount taken from
    /// it.
    /// </summary>
    public Dictionary<int, int>[] GetResourceStolen() {
        return world.resourcesStolenByBuilding;
    }

    public int GetTotalResourceStolenByType(ResourceTypes type) {
        int result = 0;
        Dictionary<int, int>[] stolenByType = GetResourceStolen();
        Dictionary<int, int> stolenByBuilding = stolenByType[(int)type];
        foreach (int amount in stolenByBuilding.Values) {
            result += amount;
        }
        return result;
    }

    public BattleOutcome GetOutcome() {
        return outcome;
    }

    public void SpendDonatedAttackingTroops() {
        spentDonatedAttackingTroops = true;
    }

    public bool HasSpentDonatedAttackingTroops() {
        return spentDonatedAttackingTroops;
    }

    /// <summary>
    /// Each call counts one more camp, marks that building as used and adds it to the outcome.
    /// Analytics are sent only for live battles where the camp is found in the current profile's
    /// world.
    /// </summary>
    public void SpendBonusAttackingTroops(com.torvinex.panda.proto.SpentCampTO spentCamp) {
        spentBonusAttackingTroops+=1;
        SpendBonusCamp(spentCamp.buildingId);

        TileEntity tileEntity = GameManager.instance.profile.world.FindTileEntityById(spentCamp.buildingId);

        if (!isCurrentlyReplay && tileEntity != null) {
            BuildingTemplate buildingTemplate = tileEntity.template as BuildingTemplate;
            if (buildingTemplate != null) {
                Dictionary<string, System.Object> analyticParams = new Dictionary<string, System.Object>();
                analyticParams.Add(Analytics.QUANTITY_PARAM,spentCamp.troopCount);
                analyticParams.Add(Analytics.ITEM_ID_PARAM,buildingTemplate.id);

                Analytics.TrackEvent(Analytics.BATTLE_BONUS_TROOP_CONSUMED,analyticParams);
            }
        }

        if (outcome != null) {
            outcome.AddSpentBonusCamp(spentCamp);
        }
    }

    public bool HasSpentBonusAttackingTroops() {
        return spentBonusAttackingTroops > 0;
    }

    /// <summary>
    /// A battle node on the world is what makes a battle PvE.
    /// </summary>
    public bool IsPVE() {
        return world != null && world.battleNode != null;
    }

    /// <summary>
    /// PvE goes back to the world map unless in editor mode or the world asks for the canvas; PvP
    /// with a territory node and a territory state goes to the territory map; everything else goes
    /// home.
    /// </summary>
    public void ReturnHomeAfterBattle()
    {
        if(IsPVE() && !GameManager.instance.editorMode && !world.returnToCanvas) {
            ReturnToWorldMap();
        } else if(!IsPVE() && !string.IsNullOrEmpty(world.forcedTerritoryNodeId) && GameManager.instance.profile.TerritoryState != null) {
            ReturnToTerritoryMap();
        } else {
            ReturnToCanvas();
        }
    }

    private void ReturnToCanvas() {
        // After the home transition, the personal tournament intro is shown when the player is in
        // no contest and one can be joined.
        GameManager.instance.GotoHomeWorld(TransitionType.Bamboo, delegate() {
                ContestHelper activeContest = ContestHelper.GetEnrolled(GameManager.instance.profile);
                ContestHelper enrollableContest = ContestHelper.GetEnrollable(GameManager.instance.profile);
                if (activeContest == null && enrollableContest != null && enrollableContest.template.contestType == ContestType.PERSONAL_TOURNAMENT) {
                    ContestIntroPopup.Show(enrollableContest, null);
                }
            }
        );
    }

    private void ReturnToTerritoryMap() {
        GameManager.instance.GotoTerritoryMap();
    }

    private void ReturnToWorldMap() {
        if(GetBattleNode() != null && GetBattleNode().nodeTemplate != null) {
            GameManager.instance.GotoWorldMap(GetBattleNode().nodeTemplate, TransitionType.Cloud);
        } else {
            ReturnToCanvas();
        }
    }

	/// <summary>
	/// True only when both players have clans, the attacking player is in an eligible war, and the
	/// defending clan's name is among the rivals.
	/// </summary>
	public bool IsWarRivals() {
		bool result = false;
		Clan defenderClan = world.ownersProfile.GetClan();
		UserProfile attackerProfile = this.attackerProfile;
		Clan attackerClan = attackerProfile.GetClan();
		if (defenderClan != null && attackerClan != null && attackerProfile.IsInEligibleClanWar) {
			result = attackerClan.ClanWar.IsClanNameInRivals(defenderClan.GetName());
		}
		return result;
	}

    public bool IsAttackerInWar() {
        if(attackerProfile != null) {
            return attackerProfile.IsInEligibleClanWar;
        }

        return false;
    }

    /// <summary>
    /// Never shown in PvE. Otherwise the checks are tried in turn: eligible clan war (unless in an
    /// active territory war without a forced node), then a contest that does not depend on war, an
    /// active league, and finally clan tournament eligibility.
    /// </summary>
    public bool ShouldShowWarPoints() {
        if(IsPVE()) {
            return false;
        }

        bool showWarPointsForContest = false;
        if(attackerProfile != null) {
            showWarPointsForContest = attackerProfile.IsInEligibleClanWar;

            if(!showWarPointsForContest) {
                showWarPointsForContest = attackerProfile.IsInContest && !ContestHelper.GetActive(GameManager.instance.profile).IsWarDependentContest();
            } else if (attackerProfile.IsInActiveTerritoryWar() && string.IsNullOrEmpty(world.forcedTerritoryNodeId)) {
                showWarPointsForContest = false;
            }

            if(!showWarPointsForContest) {
                showWarPointsForContest = attackerProfile.IsInActiveLeague();
            }

            if (!showWarPointsForContest) {
                showWarPointsForContest = ClanTournamentHelper.UserIsElligibleToScorePointsForTournament(GameManager.instance.profile);
            }
        }

        return showWarPointsForContest;
    }

    public string GetWarIconSprite() {
        if(attackerProfile != null) {
            return ContestHelper.GetWarIconSprite();
        }

        return null;
    }

    /// <summary>
    /// Pauses and marks the exit. PvE tells the node; PvP releases the picked defender only when it
    /// is a real opponent, meaning neither the current player nor a ghost.
    /// </summary>
    public void QuitBeforeStart() {
        UserExited = true;
        Pause(true);

        if(IsPVE()) {
            world.battleNode.QuitBattleBeforeStart();
        } else if(outcome != null && !String.IsNullOrEmpty(outcome.defenderClide) &&
                GameManager.instance.profile.clide != outcome.defenderClide &&
                !world.ghost) {

            new GiveUpPickedDefenderCommand(outcome.defenderClide).execute();
        }
    }

    public void QuitAfterStart() {
        UserExited = true;
    }

    public bool IsDefensiveBattle() {
        return IsPVE() && NodeTemplateHelper.IsDefensiveBattle(world.battleNode.nodeTemplate);
    }

    /// <summary>
    /// Only queues the start, and only when siege is enabled with value 1 and no defences remain;
    /// StartSiegeMode runs later in the same battle step.
    /// </summary>
    private void ConsiderStartingSiegeMode () {
        if (GameManager.instance.gameConfig.globalSettings.siegeEnabled == 1 && world.tilemap.GetNumDefensesAlive() == 0) {
            queueStartSiegeMode = true;
        }
    }
    /// <summary>
    /// The flag is cleared first so the siege starts once. The buff is applied after the siege
    /// troops are deployed, so they get it as well; units spawned later through
    /// InnerAddEntityToWorld get it as they are added.
    /// </summary>
    private void StartSiegeMode() {        
        queueStartSiegeMode = false;
        siegeModeStarted = true;
        if (onSiegeModeStarted != null) {
            onSiegeModeStarted();
        }
        AddSiegeTroops();
        SetSiegeTimer();
        ApplySiegeBuff();
    }

    /// <summary>
    /// Spawns the weighted set's automatic troops on the destroyed building's tile as offensive
    /// units, each with a random tile offset.
    /// </summary>
    private void AddBuildingDestroyedSiegeTroops(TilePosition position) {
        string siegeTroops = GameManager.instance.gameConfig.globalSettings.siegeBuildingTroops;
        SiegeTroopSet weightedSet = SiegeTroopSet.GetWeightedSiegeTroopSet(siegeTroops, attackerProfile);
        if (weightedSet != null) {
            Dictionary<TroopTemplate, int> autoTroops = weightedSet.GetAutoTroops();
            foreach (KeyValuePair<TroopTemplate, int> kvp in autoTroops) {
                for (int i = 0; i < kvp.Value; ++i) {
                    TileEntity newEntity = kvp.Key.createEntity(OwnerType.Owner_Offence, world.mode, false, null);
                    newEntity.SetInitialTilePosition(world.tilemap, position);
                    world.AddEntity(newEntity);
                    newEntity.RandomiseTileOffset();
                }
            }                
        }
    }

    /// <summary>
    /// The weighted set gives both the troops handed to the player and the troops deployed
    /// automatically.
    /// </summary>
    private void AddSiegeTroops()
    {        
        string overallSiegeTroops = GameManager.instance.gameConfig.globalSettings.siegeTroops;
        SiegeTroopSet weightedSet = SiegeTroopSet.GetWeightedSiegeTroopSet(overallSiegeTroops, attackerProfile);
        if (weightedSet != null) {
            AddSiegeTroopsToUser(weightedSet.GetUserTroops());   
            DeploySiegeTroops(weightedSet.GetAutoTroops());
        }
    }

    /// <summary>
    /// Overwrites the siege pool count for each template and skips null templates.
    /// </summary>
    private void AddSiegeTroopsToUser(Dictionary<TroopTemplate, int> troops) {
        foreach (KeyValuePair<TroopTemplate, int> pair in troops) {
            TroopTemplate template = pair.Key;
            if (template != null) {
                siegeTroopAvailability[template.id] = pair.Value;
            }
        }
    }

    private void ApplySiegeBuff() {
        string siegeBuffId = GameManager.instance.gameConfig.globalSettings.siegeBuff;
        if (siegeBuffId != null) {
            world.tilemap.ApplyBuffToAllAttackUnits(siegeBuffId, -1);
        }
    }

    private void ApplySiegeBuffToEntity(TileEntity entity) {
        string siegeBuffId = GameManager.instance.gameConfig.globalSettings.siegeBuff;
        if (siegeBuffId != null) {
            entity.ApplyBuff(siegeBuffId, -1f, false, null);
        }
    }

    /// <summary>
    /// Clamps the remaining time between the configured minimum and maximum; a bound of 0 is off.
    /// With min 30 and max 90, 12 becomes 30 and 120 becomes 90.
    /// </summary>
    private void SetSiegeTimer() {
        int minTime = GameManager.instance.gameConfig.globalSettings.siegeModeMinTime;
        int maxTime = GameManager.instance.gameConfig.globalSettings.siegeModeMaxTime;
        if (minTime != 0 && battleTimer < minTime) {
            battleTimer = minTime;
        }
        if (maxTime != 0 && battleTimer > maxTime) {
            battleTimer = maxTime;
        }
    }

    public bool IsInSiegeMode() {
        return siegeModeStarted;
    }

    /// <summary>
    /// Spawns units in round-robin passes. Each pass adds one of every type still below its wanted
    /// count, until the slots (siegeTroopMax minus attacking units alive) run out or a pass adds
    /// nothing. With 3 slots and {A:2, B:1}, pass one spawns A and B, pass two spawns A, and then
    /// both types are done. All units use one randomly picked side.
    /// </summary>
    private void DeploySiegeTroops(Dictionary<TroopTemplate,int> troops) {
        // Population is limited to siegeTroopMax, if that many attackers are currently alive we don't add more.
        RangedSiegeTileEntityComponent.sharedTargetPos = new PositionTarget(new Vector2(20.0f, 20.0f),0.5f);

        int numAlive = world.tilemap.GetNumAttackersAlive();
        int siegeTroopMax = GameManager.instance.gameConfig.globalSettings.siegeTroopMax;
        int slotsLeft = (int)(siegeTroopMax- numAlive);
        bool addedSomething = true;        
        Dictionary<TroopTemplate,int> deployedSiegeTroops = new Dictionary<TroopTemplate,int>();

        // we want to deploy them all randomly all from a selected side to reduce bias
        int aBiasedSide = BattleRandomGenerator.GetInstance().Range(0,4);

        while (slotsLeft > 0 && addedSomething) {
            addedSomething = false;            
            foreach (KeyValuePair<TroopTemplate, int> pair in troops) {
                // if this troop type hasn't been given to us at all yet, or we
                // yet haven't deployed in higher propotion that we need to, deploy more
				if (!deployedSiegeTroops.ContainsKey(pair.Key) || deployedSiegeTroops[pair.Key] < pair.Value) {
					TroopTemplate template = pair.Key;
                    int troopsWanted = pair.Value;
					if (troopsWanted > 0) {
						slotsLeft--;
						SpawnSiegeUnit(template, aBiasedSide);
						addedSomething = true;
                        if (deployedSiegeTroops.ContainsKey(pair.Key)) {
                            deployedSiegeTroops[pair.Key] = deployedSiegeTroops[pair.Key] + 1;
                        } else {
                            deployedSiegeTroops[pair.Key] = 1;
                        }
					}
				}                
            }
        }
    }

    /// <summary>
    /// Places the unit one tile outside a map edge, at a random offset along it. Sides 1, 2 and 3
    /// each have their own branch, and any other value falls to the last one.
    /// </summary>
    private void SpawnSiegeUnit(TroopTemplate template, int side) {

        int distance = BattleRandomGenerator.GetInstance().Range(15,30);
        int positionX = 0;
        int positionY = 0;
        if (side == 1) {
            positionX = -1;
            positionY = distance;
        } else if (side == 2) {
            positionX = world.tilemap.size.x;
            positionY = distance;
        } else if (side == 3) {
            positionY = -1;
            positionX = distance;
        } else {
            positionY = world.tilemap.size.x;
            positionX = distance;
        }                
        TileEntity newUnit = template.createEntity(OwnerType.Owner_Offence, world.mode, true, null);
        newUnit.SetInitialTilePosition(world.tilemap, new TilePosition(positionX, positionY));
        world.AddEntity(newUnit);
        newUnit.RandomiseTileOffset();
    }

    /// <summary>
    /// Marks the hero as spent only when the entity was created, so it stops counting as
    /// deployable.
    /// </summary>
    public void AddHeroToWorld(TroopTemplate template, TilePosition position, string heroId)
    {
        TileEntity entity = InnerAddEntityToWorld(template, position, SpendTroopType.Hero, null);
        if (entity != null) {
            entity.SetHeroId(heroId);
            SpendHero(heroId);
        }
    }

    public void AddEntityToWorld(TroopTemplate template, TilePosition position, SpendTroopType type, string variationId)
    {
        InnerAddEntityToWorld(template, position, type, variationId);
    }

    /// <summary>
    /// Every directional component on the new entity gets the same direction.
    /// </summary>
    public void AddEntityToWorld(TroopTemplate template, TilePosition position, SpendTroopType type, string variationId, TilePosition direction)
    {
        TileEntity entity = InnerAddEntityToWorld(template, position, type, variationId);
        if(entity != null) {
            List<IDirectionalEntityComponent> directionalComponents = entity.FindAllComponentsOfType<IDirectionalEntityComponent>();
            foreach(IDirectionalEntityComponent component in directionalComponents) {
                component.SetDirection(direction);
            }
        }
    }

    private UserProfile GetProfileForOwner(OwnerType owner)
    {
        UserProfile userProfile;
        switch(owner) {
        case OwnerType.Owner_Offence:
            userProfile = attackerProfile;
            break;
        case OwnerType.Owner_Defence:
            userProfile = GetDefenderProfile();
            break;
        default:
            userProfile = null;
            break;
        }
        return userProfile;
    }

    /// <summary>
    /// Creates the entity on the player's side, which is the defence in defensive battles.
    /// Enemy-trigger spends flip it to the other side. The entity is placed and added to the world,
    /// then the matching troop pool is spent; bonus and hero spends are handled by their own
    /// callers. Replay stats are recorded when the feature is on, and the siege buff is applied if
    /// siege mode is active.
    /// </summary>
    private TileEntity InnerAddEntityToWorld(TroopTemplate template, TilePosition position, SpendTroopType type, string variationId)
    {
        OwnerType    owner = OwnerType.Owner_Offence;      
        if (IsDefensiveBattle()) {
            owner = OwnerType.Owner_Defence;
        }

        // allow spells for support troops to be added to player that cannot otherwise deploy troops.
        if(type == SpendTroopType.Trigger_enemy) {
            if(owner == OwnerType.Owner_Offence) {
                owner = OwnerType.Owner_Defence;
            } else {
                owner = OwnerType.Owner_Offence;
            }
        }

        EntityVariationTemplateWrapper variationTemplateWrapper = null;
        if (variationId != null) {
            variationTemplateWrapper = GameManager.instance.gameConfig.GetTroopVariationById(variationId);
        }

        TileEntity newEntity = template.createEntity(owner, world.mode, false, variationTemplateWrapper);

        newEntity.SetInitialTilePosition(world.tilemap, position);
        world.AddEntity(newEntity);

        if(type == SpendTroopType.Regular || type == SpendTroopType.Free || type == SpendTroopType.Siege) {
            // One troop is spent per entity, keyed by the template id.
            SpendTroop(newEntity.template.id, newEntity.template.type, 1, type);

            if (this.isCurrentlyReplay && GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.TrackReplayStats)) {
                RecordStatsForEntityAdded(newEntity, template.id);
            }
        } else if(type == SpendTroopType.Donated) {
            SpendDonatedAttackingTroops();

            if (this.isCurrentlyReplay && GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.TrackReplayStats)) {
                RecordStatsForEntityAdded(newEntity, EntityStats.DONATED_TROOPS);
            }
        } else if(type == SpendTroopType.Bonus) {
            if (this.isCurrentlyReplay && GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.TrackReplayStats)) {
                RecordStatsForEntityAdded(newEntity, EntityStats.BONUS_TROOPS);
            }
        } else if(type == SpendTroopType.Hero) {
            if(this.isCurrentlyReplay && GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.TrackReplayStats)) {
                RecordStatsForEntityAdded(newEntity, template.id);
            }
        }

        newEntity.RandomiseTileOffset();

        if (IsInSiegeMode()) {
            // If spawned during siege mode, apply the siege buff.
            ApplySiegeBuffToEntity(newEntity);
        }
    
        return newEntity;
    }

    public BattleNode GetBattleNode()
    {
        return world.battleNode;
    }

    public TileMap GetTileMap()
    {
        return world.tilemap;
    }

    public UserProfile GetDefenderProfile()
    {
        return world.ownersProfile;
    }

    /// <summary>
    /// Pauses both this manager's Update and the world.
    /// </summary>
    public void Pause(bool pause)
    {
        Debug.Log ("Pause battle: " + pause);
        paused = pause;
        world.Pause(pause);
    }

	/// <summary>
	/// The potential gain and loss getters return 0 until an outcome exists.
	/// </summary>
	public float GetHonourGain() {
		if (outcome != null) {
			return outcome.potentialHonourGain;
		} else {
			return 0f;
		}
	}

	public float GetHonourLoss() {
		if (outcome != null) {
			return outcome.potentialHonourLoss;
		} else {
			return 0f;
		}
	}

    public float GetWarPointsGain() {
        if (outcome != null) {
            return outcome.potentialWarPointsGain;
        } else {
            return 0f;
        }
    }

    public int GetWarPointsBonus() {
        if (outcome != null) {
            return outcome.potentialWarPointsBonus;
        } else {
            return 0;
        }
    }

	public float GetWarPointsLoss() {
		if (outcome != null) {
			return outcome.potentialWarPointsLoss;
		} else {
			return 0f;
		}
	}

    /// <summary>
    /// Clears the regular and free pools only; siege troops remain.
    /// </summary>
    public void RemoveAllTroops() {
        troopAvailability.Clear();
        freeTroopAvailability.Clear();
        if (OnTroopsRemoved != null) {
            OnTroopsRemoved();
        }
    }

    public bool CanShareReplay() {
        return world.replayIsShareable;
    }

    public bool CanSkipReplay() {
        return !world.isRecoveryReplay;
    }

    public bool IsBattleRecovery() {
        return world.isRecoveryReplay;
    }

    /// <summary>
    /// Does nothing unless recovering. An unknown collectable id clears the stolen collectable.
    /// </summary>
    public void SetStolenCollectableForReconstruction(string collectable) {
        if (recovering) {
            com.torvinex.panda.proto.Collectable collectableTemplate = GameManager.instance.gameConfig.FindCollectableById(collectable);
            if (collectableTemplate != null) {
                outcome.stolenCollectable = new RewardedCollectable(collectableTemplate, false);
            } else {
                outcome.stolenCollectable = null;
            }
        }
    }

    public bool HasSpentHero(string heroId) {
        return spentHeros != null && spentHeros.Contains(heroId);
    }

    /// <summary>
    /// Creates the list on first use and ignores duplicates.
    /// </summary>
    public void SpendHero(string heroId) {
        if (spentHeros == null) {
            spentHeros = new List<string>();
        }
        if (!spentHeros.Contains(heroId)) {
            spentHeros.Add(heroId);
        }
    }

    // Given the hero owner, returns true if that side's initial battle state of a replay
    // has a hero of the given type marked as available.
    public bool IsHeroAvailable(OwnerType owner, string heroType) {
        bool result = false;
        // Always false outside replays, where no initial state comes from the server.
        if (isCurrentlyReplay && outcome != null) {
            // Replay from server case - heroes are in player state from battle serverside
            com.torvinex.panda.proto.PlayerStateTO pst = null;
            switch (owner) {
            case OwnerType.Owner_Defence:
                pst = outcome.inputReplay.initialDefenseState;
                break;
            case OwnerType.Owner_Offence:
                pst = outcome.inputReplay.initialAttackState;
                break;
            default:
                Logger.Error(ErrorCode.UNITY_ERROR, "Couldn't check if hero was available in replay for unsupported owner '" + owner + "'.");
                break;
            }

            if (pst != null) {
                result = pst.heroBattleAvailabilities.Exists(heroAvailability => heroAvailability.type == heroType && heroAvailability.available);
            }
        }   
        return result;
    }

    public bool HasSpentBonusCamp(int buildingId) {
        return spentCamps != null && spentCamps.Contains(buildingId);
    }

    /// <summary>
    /// Creates the list on first use and ignores duplicate building ids.
    /// </summary>
    public void SpendBonusCamp(int buildingId) {
        if (spentCamps == null) {
            spentCamps = new List<int>();
        }
        if (!spentCamps.Contains(buildingId)) {
            spentCamps.Add(buildingId);
        }
    }
}
