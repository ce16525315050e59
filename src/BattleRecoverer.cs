/*
 * Resumes a battle that the synced player state reports as still in progress. ProcessSyncedProfile
 * builds a stored BattleOutcome from it, holding both sides' states, the recorded inputs and the
 * potential honour, war point and skill gains. RecoverBattle then starts a coroutine that runs
 * only when the local player is the attacker. The coroutine simulates the battle 20 frames per
 * rendered frame behind a loading panel and hands the finished outcome to the callback. The stored
 * outcome and the partly built BattleManager stay on the single shared instance between coroutine
 * steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using com.torvinex.panda.proto;

public class BattleRecoverer
{
	private static BattleRecoverer _instance;

	/// <summary>
	/// Set by ProcessSyncedProfile and cleared once the outcome is delivered. RecoverBattle does
	/// nothing while it is null.
	/// </summary>
	BattleOutcome storedOutcome;

	bool validate;

	/// <summary>
	/// Built on the first simulation chunk and reused by later chunks. It is cleared when the
	/// battle finishes or throws, so the next run starts from scratch.
	/// </summary>
	private BattleManager battle;
	private int framesPerUpdate = 20;
	/// <summary>
	/// Only scales the progress bar. After 3 chunks of 20 frames the panel shows 60/3600, about
	/// 0.017.
	/// </summary>
	private float maxPossibleFrames = 3600;

	public BattleRecoverer()
	{
	}

	public static BattleRecoverer GetInstance()
	{
		if (_instance == null)
		{
			_instance = new BattleRecoverer();
		}

		return _instance;
	}

	public void ProcessSyncedProfile(PlayerStateTO to)
	{
		if (to.profile != null && to.profile.ongingBattle != null
			&& to.battleSession != null && to.battleSession.playerState != null
			&& to.battleSession.playerState.profile != null)
		{
			OngoingBattleTO recoveredBattle = to.profile.ongingBattle;

			if (recoveredBattle != null)
			{
				// A mismatch is only logged; recovery still goes ahead.
				if (recoveredBattle.defenderClide != to.battleSession.playerState.profile.clide)
				{
					Logger.ErrorCh("battle", ErrorCode.BATTLE_RECOVERY_ERROR, "Mismatching clides in ongoing battle: " + recoveredBattle.defenderClide + " vs " + to.battleSession.playerState.profile.clide);
				}

				storedOutcome = new BattleOutcome();

				storedOutcome.attackTime = recoveredBattle.startTime;

				// The synced state itself is the attacker, and the defender is the state inside
				// its battle session.
				PlayerStateTO attacker = to;
				PlayerStateTO defender = to.battleSession.playerState;

				// save the inputs until we're ready to start recovering
				BattleInputReplay replay = new BattleInputReplay(null, attacker, defender);
				replay.PopulateFromBattleInputToList(recoveredBattle.battleInputs);
				storedOutcome.inputReplay = replay;
				storedOutcome.potentialHonourGain = to.battleSession.attackerHonourGain;
				storedOutcome.potentialHonourLoss = to.battleSession.attackerhonourLoss;
				storedOutcome.potentialWarPointsGain = to.battleSession.attackerWarPointGain;
				storedOutcome.potentialWarPointsLoss = to.battleSession.attackerWarPointLoss;
				storedOutcome.attackerMaximumSkillXpGain = to.battleSession.attackerMaximumSkillXpGain;
				storedOutcome.AddBonusWarPoints(to.battleSession.weaponBonus);

				storedOutcome.attackerClide = attacker.profile.clide;
				storedOutcome.defenderClide = defender.profile.clide;
				storedOutcome.attackerName = attacker.profile.username;

				// Passed on to the enemy world's validation flag when the battle is built.
				this.validate = to.battleSession.validation;
			}
		}
	}

	public void RecoverBattle(OutcomeReceivedDelegate onReceived)
	{
		if (storedOutcome != null)
		{
			GameManager.instance.GetCoroutineHelper().StartCoroutine(ProcessOutcome( onReceived ) );
		}
	}

	public IEnumerator ProcessOutcome(OutcomeReceivedDelegate onReceived)
	{
		float framesSoFar = 0;
		
		LoadingPanel.Show(Lang.GetString("BattleRecoveryLoading"));
		LoadingPanel.SetProgress( framesSoFar/maxPossibleFrames );
		yield return null;

		// When the local player is not the attacker, the panel is shown and hidden with no
		// simulation, and storedOutcome is kept.
		bool shouldSimulate = storedOutcome.attackerClide == GameManager.instance.profile.clide;

		if (shouldSimulate)
		{
			while ( shouldSimulate )
			{
				bool error = false;
				BattleOutcome outcome = SimulateToEnd(storedOutcome, framesPerUpdate, out error);
				framesSoFar += framesPerUpdate;

				if (!error)
				{
					if (outcome != null)
					{
						onReceived(outcome);
						// Clearing it stops a later RecoverBattle call from replaying the same
						// battle.
						storedOutcome = null;
						shouldSimulate = false;
					}
					else
					{
						LoadingPanel.SetProgress( framesSoFar/maxPossibleFrames );
						// Yielding between chunks lets the loading panel redraw.
						yield return new WaitForEndOfFrame();
					}
				}
				else
				{
					// On error the loop ends without calling onReceived, and storedOutcome is
					// kept.
					shouldSimulate = false;
				}
				
			}
		}

		LoadingPanel.Hide();
	}

	/// <summary>
	/// Advances the recovered battle by up to numFrames, building it on the first call. It returns
	/// the final outcome once the battle reaches the post-battle state and null before that. Any
	/// exception sets error, drops the battle and returns null.
	/// </summary>
	private BattleOutcome SimulateToEnd(BattleOutcome battleOutcome, int numFrames, out bool error)
	{
		try
		{
			error = false;
	
			if (battle == null)
			{
				PlayerStateTO defenderTO = battleOutcome.inputReplay.initialDefenseState;
				GameWorld enemyWorld = new GameWorld(WorldSetup.FromTransferObject(defenderTO, TileWorldMode.Replay));
				enemyWorld.PopulateFromTransferObject(defenderTO, true);
				enemyWorld.validation = this.validate;
	
				PlayerStateTO attackerTO = battleOutcome.inputReplay.initialAttackState;
				
				// These assignments change the stored attacker state in place.
				if (attackerTO.clan != null) {
					// clean the profile of any extra clan stuff
					attackerTO.clan.clanSettings = null;
					attackerTO.clan.clanRecruitment = null;
				}
				
				UserProfile replayAttacker = new UserProfile();
				replayAttacker.PopulateFromTransferObject(attackerTO, true);
				enemyWorld.attackerProfile = replayAttacker;
				// Here the attacker gets a world built from its own state, whereas RunBattleTest
				// gives it the enemy world.
				replayAttacker.world = new GameWorld(WorldSetup.FromTransferObject(attackerTO, TileWorldMode.Replay));
				replayAttacker.world.PopulateFromTransferObject(attackerTO, true);
	
				// if we're recovering an attack from ourselves, we'll need to setup the tile world manually, because it will never get sent to us from server
				if (replayAttacker.clide == GameManager.instance.profile.clide)
				{
					replayAttacker.world.tilemap = GameManager.instance.profile.world.tilemap;
				}
	
				enemyWorld.CalculateStealableAmounts(false);
	
				battle = new BattleManager();
				battle.recovering = true;
				enemyWorld.honourGain = battleOutcome.potentialHonourGain;
				enemyWorld.honourLoss = battleOutcome.potentialHonourLoss;
				enemyWorld.warPointsGain = battleOutcome.potentialWarPointsGain;
				enemyWorld.warPointsBonus = battleOutcome.potentialWarPointsBonus;
				enemyWorld.warPointsLoss = battleOutcome.potentialWarPointsLoss;
				enemyWorld.attackerMaximumSkillXpGain = battleOutcome.attackerMaximumSkillXpGain;
	
				battle.initWithGameWorld(enemyWorld, replayAttacker, battleOutcome);
				replayAttacker.ApplyTroopCountsToBattle(battle);
			}
	
			if (SimulateBattle(battle, numFrames))
			{
				BattleOutcome finalOutcome = battle.GetOutcome();
				battle = null;
				return finalOutcome;
			}
			return null;
		} catch (Exception ex)
		{
			battle = null;
			error = true;
			Logger.ErrorCh("battle", ErrorCode.BATTLE_RECOVERY_ERROR, "Error processing recovered battle: " + ex);
			return null;
		}
	}

	private bool SimulateBattle(BattleManager battle, int numFrames)
	{
		for (int i = 0; battle.GetState() != BattleState.BattleState_PostBattle && i < numFrames; i++)
		{
			// A fixed 0.05 step per frame means progress depends only on how many frames run, not
			// on real time.
			battle.Update(0.05f);
		}
		
		return battle.GetState() == BattleState.BattleState_PostBattle;
	}

	public static void SaveCompletedBattleResultToServer(BattleOutcome battleOutcome)
	{
		new SaveBattleResult(battleOutcome).execute();

		// SAA-10735 - make sure we send any changes made as part of a battle
		GameManager.instance.SendCachedAuditChanges();
	}

	/// <summary>
	/// Runs a stored battle to the end in one call, with validation off, and returns its completion
	/// percentage. Unlike SimulateToEnd, it does not set the skill xp gain and keeps no state
	/// between calls.
	/// </summary>
	public float RunBattleTest(BattleOutcome battleOutcome)
	{
		PlayerStateTO defenderTO = battleOutcome.inputReplay.initialDefenseState;
		GameWorld enemyWorld = new GameWorld(WorldSetup.FromTransferObject(defenderTO, TileWorldMode.Replay));
		enemyWorld.PopulateFromTransferObject(defenderTO, true);

		PlayerStateTO attackerTO = battleOutcome.inputReplay.initialAttackState;

		if (attackerTO.clan != null) {
			// clean the profile of any extra clan stuff
			attackerTO.clan.clanSettings = null;
			attackerTO.clan.clanRecruitment = null;
		}

		UserProfile replayAttacker = new UserProfile();
		replayAttacker.PopulateFromTransferObject(attackerTO, true);
		enemyWorld.attackerProfile = replayAttacker;
		replayAttacker.world = enemyWorld;

		// if we're recovering an attack from ourselves, we'll need to setup the tile world manually, because it will never get sent to us from server
		if (replayAttacker.clide == GameManager.instance.profile.clide)
		{
			replayAttacker.world.tilemap = GameManager.instance.profile.world.tilemap;
		}

		enemyWorld.CalculateStealableAmounts(false);

		BattleManager battle = new BattleManager();
		battle.recovering = true;
		battle.validation = false;
		enemyWorld.honourGain = battleOutcome.potentialHonourGain;
		enemyWorld.honourLoss = battleOutcome.potentialHonourLoss;
		enemyWorld.warPointsGain = battleOutcome.potentialWarPointsGain;
		enemyWorld.warPointsBonus = battleOutcome.potentialWarPointsBonus;
		enemyWorld.warPointsLoss = battleOutcome.potentialWarPointsLoss;

		battle.initWithGameWorld(enemyWorld, replayAttacker, battleOutcome);
		replayAttacker.ApplyTroopCountsToBattle(battle);
		// With int.MaxValue as the limit, the loop stops only when the post-battle state is
		// reached.
		SimulateBattle(battle, int.MaxValue);

		return battle.GetPercentageComplete100();
	}
}
