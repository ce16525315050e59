/*
 * Runs headless battle simulations against a village to score automated troop deployments. The
 * public StartBattle overloads narrow the troop list to templates not hidden from the shop, then
 * run the requested number of iterations. Each iteration builds a TroopSet and hands it to
 * StartBattleWithTroops, which fills a fresh GameWorld and steps a BattleManager until the
 * post-battle state. During the run, DoInput pops troops and positions from the shared
 * usableTroops/deployX/deployY lists. Every outcome goes into bestOutcomes, which keeps the five
 * best across all runs of the shared instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleSimulator {
	public List<BattleOutcome> bestOutcomes;
	public int FRAMES_PER_DEPLOY = 2;
	public List<TroopTemplate> usableTroops;
	public List<int> deployX;
	public List<int> deployY;
	
	private bool cutShort = false;

	/// <summary>
	/// Shared lazily created instance; bestOutcomes accumulates across every call made through it.
	/// </summary>
	public static BattleSimulator _instance;

	public BattleSimulator () {
	}

	public static BattleSimulator GetInstance () {
		if (_instance == null) {
			_instance = new BattleSimulator ();
		}
			return _instance;
	}

	public void RunTest () {
		StartBattle ("jfinalpush", 1);

		cutShort = false;
	}

	public void StartBattle (string villageId, int iterations) {
		VillageManager.GetInstance ().GetVillage (villageId, delegate(Village village) {
			StartBattle (village, iterations);
		});
	}

	public void StartBattle (string villageId, int troopSpace, int spellSpace, int iterations) {
		VillageManager.GetInstance ().GetVillage (villageId, delegate(Village village) {
			StartBattle (village, troopSpace, spellSpace, iterations);
		});
	}

	/// <summary>
	/// Offers every troop template shown in the shop, at all levels, to the main loop.
	/// </summary>
	private void StartBattle (Village village, int troopSpace, int spellSpace, int iterations) {
		List<TroopTemplate> allE1 = new List<TroopTemplate> ();
		foreach (TroopTemplate eI in GameManager.instance.gameConfig.troopConfig.Values) {
			if (eI.hideInShop == 0) {
				allE1.Add (eI);
			}
		}
		StartBattle (village, troopSpace, spellSpace, allE1, iterations);
	}

	/// <summary>
	/// Only level 1 shop troops are used, with fixed limits of 40 troop space and 1 spell space.
	/// </summary>
	private void StartBattle (Village village, int iterations) {
		List<TroopTemplate> l1 = new List<TroopTemplate> ();
		foreach (TroopTemplate tt in GameManager.instance.gameConfig.troopConfig.Values) {
			if (tt.hideInShop == 0 && tt.level == 1) {
				l1.Add (tt);
			}
		}
		StartBattle (village, 40, 1, l1, iterations);
	}

	/// <summary>
	/// Keeps the list ordered by completion descending, then by time ascending, and trims it to
	/// five. Example: outcomes (100%, 90s) and (100%, 60s) sort with the 60s one first, and a sixth
	/// entry is dropped from index 5.
	/// </summary>
	private void ProcessBattleStats (BattleManager battle) {
		if (bestOutcomes == null) {
			bestOutcomes = new List<BattleOutcome> ();
		}
		bestOutcomes.Add (battle.GetOutcome ());
		bestOutcomes.Sort (delegate (BattleOutcome p1, BattleOutcome p2) {
			if (p1.percentageComplete != p2.percentageComplete) {
				return p2.percentageComplete - p1.percentageComplete;
			} else {
				return p1.timeTaken - p2.timeTaken;
			}
		});

		if (bestOutcomes.Count > 5) {
			bestOutcomes.RemoveAt (5);
		}
	}

	/// <summary>
	/// Returns silently when there are no troops, no village, or zero space for both troops and
	/// spells. It then times the iterations and logs the best outcomes collected so far, including
	/// those from earlier runs.
	/// </summary>
	public void StartBattle (Village village, int troopSpace, int spellSpace, List<TroopTemplate> availableTroops, int iterations) {
		if (availableTroops == null || availableTroops.Count < 1) {
			return;
		}

		if (village == null) {
			return;
		}

		if (troopSpace == 0 && spellSpace == 0) {
			return;
		}

		System.DateTime before = System.DateTime.Now;

		for (int i = 0; i < iterations; i++) {
			StartBattle (village, troopSpace, spellSpace, availableTroops);
		}

		string msg = "Ran " + iterations + " iterations in " + (System.DateTime.Now - before) + "\n\n";
		msg += " Stats: \n\n";

		msg += "\n\n Best Outcomes: \n\n";

		foreach (BattleOutcome bo in bestOutcomes) {
			msg += bo.ToDebugString () + "\n\n";
		}

		Debug.Log (msg);
	}

	private void StartBattle (Village village, int troopSpace, int spellSpace, List<TroopTemplate> availableTroops) {
		TroopSet set = TroopSet.CreateWithLimits (troopSpace, spellSpace, availableTroops);
		StartBattleWithTroops (village, set);
	}

	/// <summary>
	/// A nonzero seed in the set makes the run reproducible. Otherwise the current millisecond
	/// seeds Unity's Random.
	/// </summary>
	public BattleOutcome StartBattleWithTroops (Village village, TroopSet troopSet) {
		Constants.DEBUG_DRAW_BATTLE_LINES = false;
		Random.seed = troopSet.seed != 0 ? troopSet.seed : System.DateTime.Now.Millisecond;

		usableTroops = troopSet.GetTroopTemplates ();

		// These are copied so that DoInput can consume them without changing the TroopSet. They
		// are indexed in parallel with usableTroops.
		deployX = new List<int> (troopSet.deployX);
		deployY = new List<int> (troopSet.deployY);

		GameWorld simulatedWorld = new GameWorld (WorldSetup.FromVillage (village, TileWorldMode.Battle));

		simulatedWorld.ownersProfile = new UserProfile ();
		simulatedWorld.ownersProfile.clide = "SIM1";
		simulatedWorld.ownersProfile.username = "SIMDEFENCE";

		village.PopulateWorld (simulatedWorld);
		simulatedWorld.ownersProfile.world = simulatedWorld;

		simulatedWorld.attackerProfile = new UserProfile ();
		simulatedWorld.attackerProfile.world = simulatedWorld;
		simulatedWorld.attackerProfile.clide = "SIM2";
		simulatedWorld.attackerProfile.username = troopSet.id;

		// Grants 500 of each type in the set, so stock counts do not block the scripted
		// deployments.
		foreach (TroopTemplate troop in usableTroops) {
			simulatedWorld.attackerProfile.AddTroop (troop.type, 500);
		}

		BattleManager battle = new BattleManager ();
		battle.simulator = true;
		battle.initWithGameWorld (simulatedWorld, simulatedWorld.attackerProfile, null);
		simulatedWorld.attackerProfile.ApplyTroopCountsToBattle (battle);

		SimulateBattle (battle);
		ProcessBattleStats (battle);

		return battle.GetOutcome ();
	}

	/// <summary>
	/// Fixed 0.05s steps. With FRAMES_PER_DEPLOY = 2, DoInput runs at frames 2, 4, 6, and so on,
	/// queuing at most one unit each time.
	/// </summary>
	private void SimulateBattle (BattleManager battle) {

		int frames = 0;

		while (battle.GetState () != BattleState.BattleState_PostBattle) {
			if (frames != 0 && frames % FRAMES_PER_DEPLOY == 0) {
				DoInput (battle);
			}

			battle.Update (0.05f);

			frames++;

			if (cutShort && frames > 30000) {
				return;
			}
		}
	}

	/// <summary>
	/// Deploys the head of the list as a free unit. Spells are checked with IsPositionDeployable
	/// and troops with IsTileWithinBounds, and a failed check is logged. The three lists are then
	/// shortened together.
	/// </summary>
	private void DoInput (BattleManager battle) {
		if (usableTroops.Count > 0) {
			TroopTemplate t = usableTroops [0];
			int x = deployX [0];
			int y = deployY [0];
			bool posValid = true;
			if (TroopTemplate.IsSpellOrFakeSpell (t)) {
				if (!battle.GetTileMap ().IsPositionDeployable (new TilePosition (x, y))) {
					posValid = false;
				}
			} else {
				if (!battle.GetTileMap ().IsTileWithinBounds (x, y)) {
					posValid = false;
				}
			}
									
			if (!posValid) {
				Logger.InfoCh ("Sim", "Can't deploy at position " + x + "," + y + "!");
				posValid = true;
			}
			if (posValid) {
				AddUnitBattleInput input = new AddUnitBattleInput (t.id, null, new TilePosition (x, y), true, SpendTroopType.Free);
				battle.QueueInput (input);
				usableTroops.RemoveAt (0);
				deployX.RemoveAt (0);
				deployY.RemoveAt (0);
			}									
		}
	}


}
