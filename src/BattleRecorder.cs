/*
 * Records a battle's inputs once its start has been sent, keeping them in a batch until
 * SaveProgress sends them as an update command tied to the defender's clide. RecordStartOfBattle
 * must run first, since RecordInput and SaveProgress do nothing until then. EndOfBattle drops any
 * unsent inputs and stops recording.
 */
using System.Collections.Generic;
using com.torvinex.panda;
using com.torvinex.panda.proto;
using Pathfinding.Serialization.JsonFx;

class BattleRecorder {

	public const string BATTLE_PREF_NAME = "Prefs.SavedBattleProgressForRecovery";
	
	
	private List<BattleInput> inputs;

	private string defenderClide;
	private bool started;
	
	public BattleRecorder() {
	}
	
	public void RecordStartOfBattle(BattleOutcome startState, PlayerStateTO attackState, PlayerStateTO defenceState) {
		
		defenderClide = defenceState.profile.clide;
		
		Logger.LogCh("battle", "Recording start of battle, defender clide: " + defenderClide);
		
		BattleStartCommand c = new BattleStartCommand(defenderClide);
		c.execute();
		started = true;
	}

	public void RecordInput(BattleInput input) {
		if(!started) {
			return;
		}

		if(inputs == null) {
			inputs = new List<BattleInput>();
		}
		

		inputs.Add(input);
	}
	
	public void SaveProgress() {
		if(!started) {
			return;
		}
	
		if(inputs != null) {
			BattleUpdateCommand uc = new BattleUpdateCommand(inputs, defenderClide);
			uc.execute();
			// Clearing after sending means each update carries only the inputs recorded since the
			// previous save.
			inputs = null;
		}
	}

	public void EndOfBattle() {
		inputs = null;
		started = false;
	}

}
