/*
 * Maintains an on-disk regression suite of recorded battles under
 * Application.dataPath/BattleSimulator, using suites, villages and inputs subfolders. A suite is a
 * JSON list of Replay entries, each naming a protobuf village file (.state, defender
 * PlayerStateTO) and an input file (.replay, BattleReplayTO with both player states stripped).
 * SaveBattleOutcome and AddReplay split a recorded replay into that pair and register it.
 * RunBattles re-simulates each pair headlessly and appends a ReplayResult to its Replay. The
 * rename and garbage collection helpers keep file names and suite references consistent, and most
 * suite operations also replace the cached _lastSuite.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ProtoBuf.Meta;
using UnityEngine;
using com.torvinex.network;
using com.torvinex.panda.proto;
using ProtoBuf;

public class BattleSimulator2 {
	
	const string DEFAULT_CONFIG_NAME = "default";

	private static bool recordingAllowed=true;

	private string rootDir;
	private string suitesDir;
	private string villagesDir;
	private string inputsDir;

	private static BattleSimulator2 _instance;
	
	/// <summary>
	/// Cached suite returned by currentSuite; it is replaced by every LoadTestsSuite call.
	/// </summary>
	private ReplaySuite _lastSuite;

	/// <summary>
	/// One test: base names (without extension) of a village file and an input file, plus the
	/// recent results used for tolerance checks.
	/// </summary>
	public class Replay
	{
		public string village;
		public string input;
		public List<ReplayResult> results = new List<ReplayResult>();
		public float tolerance = 100f;

		public Replay() {}

		public override string ToString()
		{
			return JsonWrapper.Serialize(this);
		}

		public string GetTestName()
		{
			return village + '-' + input;
		}

		/// <summary>
		/// Compares the defender hitpoint ratio of the last two runs as percentages. Example:
		/// ratios 0.40 and 0.55 give 40 and 55, a difference of 15, which is within the default
		/// 100. With fewer than two results the check passes.
		/// </summary>
		public bool InTolerance() {

			if(results.Count < 2)
				return true;

			var secondLast = results[results.Count-2].GetDefenderHitpointsRatio() * 100f;
			var last = results[results.Count-1].GetDefenderHitpointsRatio() * 100f;

			return Math.Abs(last - secondLast) <= tolerance;
		}
	}

	/// <summary>
	/// Hitpoint totals are float sums taken before and after one simulated battle.
	/// </summary>
	public class ReplayResult {

		public int percentageComplete;
		public float attackerInitialHitpoints;
		public float attackerFinalHitpoints;
		public float defenderInitialHitpoints;
		public float defenderFinalHitpoints;
		public int count;

		public ReplayResult() {}

		/// <summary>
		/// Float division, so a zero initial total gives Infinity or NaN instead of throwing.
		/// </summary>
		public float GetDefenderHitpointsRatio()
		{
			return defenderFinalHitpoints / defenderInitialHitpoints;
		}

		public float GetAttackerHitpointsRatio()
		{
			return attackerFinalHitpoints / attackerInitialHitpoints;
		}

		/// <summary>
		/// Field-by-field difference of two results; count is not carried over and stays 0.
		/// </summary>
		public static ReplayResult operator -(ReplayResult n, ReplayResult o)
		{
			return new ReplayResult
			{
				percentageComplete = n.percentageComplete - o.percentageComplete,
				attackerInitialHitpoints = n.attackerInitialHitpoints - o.attackerInitialHitpoints,
				attackerFinalHitpoints = n.attackerFinalHitpoints - o.attackerFinalHitpoints,
				defenderInitialHitpoints = n.defenderInitialHitpoints - o.defenderInitialHitpoints,
				defenderFinalHitpoints = n.defenderFinalHitpoints - o.defenderFinalHitpoints
			};
		}
	}

	public class ReplaySuite
	{
		public DateTime executionTime;
		public string name = DEFAULT_CONFIG_NAME;
		public string spreadsheetName = "Panda Battle Simulator Results";
		public List<Replay> configs = new List<Replay>();

		public ReplaySuite() {}
	}

	public interface ProgressHandle {
		// called as each battle/replay is simulated
		// returns true to cancel
		bool progress(string task, float progress);
	}

	/// <summary>
	/// Ensures all three storage folders exist so later reads and writes can assume them.
	/// </summary>
	public BattleSimulator2()
	{
		rootDir = Path.Combine(Application.dataPath, "BattleSimulator");
		suitesDir = Path.Combine(rootDir, "suites");
		villagesDir = Path.Combine(rootDir, "villages");
		inputsDir = Path.Combine(rootDir, "inputs");

		if(!Directory.Exists(rootDir))
			Directory.CreateDirectory(rootDir);

		if(!Directory.Exists(suitesDir))
			Directory.CreateDirectory(suitesDir);

		if(!Directory.Exists(villagesDir))
			Directory.CreateDirectory(villagesDir);

		if(!Directory.Exists(inputsDir))
			Directory.CreateDirectory(inputsDir);
	}

	public static BattleSimulator2 instance {
		get {
			if (_instance == null)
			{
				_instance = new BattleSimulator2();
			}
			return _instance;
		}
	}

	/// <summary>
	/// Loads the default suite on first access when nothing has been loaded yet.
	/// </summary>
	public ReplaySuite currentSuite {
		get {
			if (_lastSuite == null) {
				LoadTestsSuite();
			}
			return _lastSuite;
		}
	}

	public string villageToFile(string village)
	{
		return Path.Combine(villagesDir, village + ".state");
	}

	public string inputToFile(string input)
	{
		return Path.Combine(inputsDir, input + ".replay");
	}

	public string fileToVillage(string villageFile)
	{
		return Path.GetFileNameWithoutExtension(villageFile);
	}

	public string fileToInput(string inputFile)
	{
		return Path.GetFileNameWithoutExtension(inputFile);
	}

	/// <summary>
	/// Second resolution timestamp used to make saved file names unique; two saves within the same
	/// second produce the same name.
	/// </summary>
	static string safeNowString()
	{
		return DateTime.Now.ToString("yyMMdd-HHmmss");
	}

	public static bool recorderActive
	{
		get
		{
			return false;
		}

		set
		{
		}
	}

	com.torvinex.network.ProtobufExternalizer externalizer = new global::com.torvinex.network.ProtobufExternalizer(new PersistenceSerializer());

	/// <summary>
	/// Writes the defender state to the village file, then nulls both states and writes the
	/// remaining replay as the input file, and appends the pair to the named suite. Both files
	/// share one name, and an existing file with that name is overwritten.
	/// </summary>
	public void SaveBattleOutcome(BattleOutcome outcome, string suiteName="default")
	{
		string now = safeNowString();
		com.torvinex.panda.proto.BattleReplayTO battloutcomeReplay = outcome.inputReplay.PopulateToTransferObject(true);

		string villageName = battloutcomeReplay.defenderState.profile.username + "-" + now;
		string replayName = battloutcomeReplay.defenderState.profile.username + "-" + now;

		string villageFile = Path.Combine(villagesDir, villageName + ".state");
		byte[] villageBytes = externalizer.GetBytes<com.torvinex.panda.proto.PlayerStateTO>(battloutcomeReplay.defenderState);
		File.WriteAllBytes(villageFile, villageBytes);

		// save some space, the defender is kept in the village file
		battloutcomeReplay.attackerState = null;
		battloutcomeReplay.defenderState = null;
		
		string replayFile = Path.Combine(inputsDir, replayName + ".replay");
		
		byte[] replayBytes = externalizer.GetBytes<BattleReplayTO>(battloutcomeReplay);
		File.WriteAllBytes(replayFile, replayBytes);
		
		AddConfigToSuite(
			new Replay{
				village = villageName,
				input = replayName
		}, suiteName);
	}

	/// <summary>
	/// Suite names are bare file names, so the extension, if any, is kept; Unity .meta files are
	/// skipped.
	/// </summary>
	public string[] ListSuites()
	{
		return Array.ConvertAll(Array.FindAll(Directory.GetFiles(suitesDir), 
				file => !file.EndsWith(".meta")),
			Path.GetFileName);
	}

	public string[] ListInputs()
	{
		return Array.ConvertAll(Array.FindAll(Directory.GetFiles(inputsDir),
			file => !file.EndsWith(".meta")),
			fileToInput);
	}

	public string[] ListVillages()
	{
		return Array.ConvertAll(Array.FindAll(Directory.GetFiles(villagesDir), file => !file.EndsWith(".meta")), 
			fileToVillage);
	}
	
	/// <summary>
	/// A missing or unreadable suite yields an empty in-memory suite under that name, which is not
	/// written until SaveTestsSuite.
	/// </summary>
	public ReplaySuite LoadTestsSuite(string configName = DEFAULT_CONFIG_NAME)
	{
		_lastSuite = LoadSuiteInternal(configName);
		
		if (_lastSuite == null)
		{
			_lastSuite = new ReplaySuite();
			_lastSuite.name = configName;
		}
		return _lastSuite;
	}
	
	/// <summary>
	/// Returns null when the file is missing or fails to parse, after logging a warning. The name
	/// is always reset to the file name, whatever the JSON held.
	/// </summary>
	private ReplaySuite LoadSuiteInternal(string configName)
	{

		string file = Path.Combine(suitesDir, configName);
		ReplaySuite ret = null;

		if(File.Exists(file))
		{
			try
			{
		        ret = JsonWrapper.Deserialize<ReplaySuite>(File.ReadAllText(file));
				ret.name = configName;
			}
			catch(Exception e)
			{
				Logger.WarnCh("Sim", "Failed to load " + file + " config list: " + e.Message + "\n" + e.StackTrace);
			}
		}
		else {
			Logger.WarnCh("Sim", "Failed to load " + file + ". Doesn't exist");
		}
		return ret;
	}
	
	/// <summary>
	/// Overwrites suitesDir/config.name in UTF-8 without a byte order mark.
	/// </summary>
	public void SaveTestsSuite(ReplaySuite config)
	{
		using (StreamWriter sw = new StreamWriter(Path.Combine(suitesDir, config.name), false, new UTF8Encoding(false)))
		{
			string output = JsonWrapper.Serialize(config, new JsonSettings(true));
			sw.Write(output);
			sw.Close();
			
		}
	}
	
	/// <summary>
	/// Refuses when a suite file exists but cannot be parsed, so the append cannot replace it with
	/// a one-entry suite. It builds a new list with the entry added and saves the whole suite. As a
	/// side effect, this suite becomes _lastSuite.
	/// </summary>
	private void AddConfigToSuite(Replay config, string configName = DEFAULT_CONFIG_NAME)
	{
		if(File.Exists(Path.Combine(suitesDir, configName)) && LoadSuiteInternal(configName) == null) {
			Logger.WarnCh("Sim", "Not adding " + config + " to unreadable suite: " + configName);
			return;
		}

		ReplaySuite suite = LoadTestsSuite(configName);

		List<Replay> newConfigs = new List<Replay>(suite.configs);
		newConfigs.Add(config);

		suite.configs = newConfigs;

		SaveTestsSuite(suite);
	}

	/// <summary>
	/// Re-runs every test in the named suite and appends results to its Replay objects in memory;
	/// nothing is saved here, so the caller must save the returned suite to keep the results. Tests
	/// with missing files are skipped with a warning, and a test that throws is logged without
	/// stopping the rest.
	/// </summary>
	public ReplaySuite RunBattles(string name, ProgressHandle progress=null) {
		ReplaySuite ret = LoadTestsSuite(name);

		ret.executionTime = DateTime.Now;

		recordingAllowed = false;

		int runCount = 0, total = ret.configs.Count;

		foreach(var config in ret.configs) {
			Logger.InfoCh("Trying battle " + config);
			
			string village = Path.Combine(villagesDir, config.village + ".state");
			if(!File.Exists(village)) {
				Logger.WarnCh("Sim", "Missing village file: " + village);
				continue;
			}
			string replay = Path.Combine(inputsDir, config.input + ".replay");
			if(!File.Exists(replay)) {
				Logger.WarnCh("Sim", "Missing inputs file: " + replay);
				continue;
			}

			if(progress != null) {
				// runCount only advances for tests whose files both exist, so the progress fraction
				// may not reach 1 when some tests are skipped. Returning true stops the remaining
				// tests.
				if(progress.progress(config.GetTestName(), (float)runCount++/(float)total)) {
					break;
				}
			}
			
			try {
				RunReplay(config, village, replay);
			} catch(Exception e) {
				Logger.WarnCh("Sim", "Failed to run simulation: " + e.Message + "\n" + e.StackTrace);
			}
		}

		recordingAllowed = true;

		return ret;
	}

	/// <summary>
	/// Keeps at most the ten most recent results per test, dropping the oldest first.
	/// </summary>
	private void RunReplay(Replay replay, string villageFile, string inputsFile) {
		com.torvinex.panda.proto.PlayerStateTO villageState = externalizer.Parse<com.torvinex.panda.proto.PlayerStateTO>(File.ReadAllBytes(villageFile));
		com.torvinex.panda.proto.BattleReplayTO battleReplay = externalizer.Parse<com.torvinex.panda.proto.BattleReplayTO>(File.ReadAllBytes(inputsFile));
		
		ReplayResult result = RunSimulation(villageState, battleReplay);

		replay.results.Add(result);

		if(replay.results.Count > 10) {
			replay.results.RemoveAt(0);
		}

		Logger.InfoCh("Sim", "Battle " + replay + " complete: " + result.percentageComplete);
	}

	/// <summary>
	/// Sums the health of defence entities, excluding walls, decorations, traps and villagers, and
	/// logs each entity counted.
	/// </summary>
	private static float countDefenderHitpoints(TileMap tilemap) {
		float total = 0;
		foreach(TileEntity entity in tilemap.getAllEntitiesByOwnerType(OwnerType.Owner_Defence)) {
			switch(entity.entityType) {
			case EntityType.EntityType_Wall:
			case EntityType.EntityType_Decoration:
			case EntityType.EntityType_Trap:
			case EntityType.EntityType_Villager:
				continue;
			}
			
			Debug.Log("Adding " + entity.entityType + ": " + entity.template.id + " with " + entity.GetHealth() + " hp");
			total += entity.GetHealth();
		}

		return total;
	}

	/// <summary>
	/// Rebuilds the defender world in Replay mode from the saved state, using a blank attacker
	/// profile whose state is written into a new attackerState on the replay. The defender state is
	/// reattached before the replay is loaded.
	/// </summary>
	private static ReplayResult RunSimulation(PlayerStateTO defenderStateTO, BattleReplayTO replayTO)
	{		
		GameWorld simulatedWorld = new GameWorld(WorldSetup.FromTransferObject(defenderStateTO, TileWorldMode.Replay));
		simulatedWorld.PopulateFromTransferObject(defenderStateTO, true);

		UserProfile attacker = new UserProfile();
		attacker.PopulateToTransferObject(replayTO.attackerState = new PlayerStateTO());
		simulatedWorld.attackerProfile = attacker;
		attacker.world = simulatedWorld;

		simulatedWorld.CalculateStealableAmounts(false);

		BattleManager battleManager = new BattleManager();
		battleManager.simulator = true;

		replayTO.defenderState = defenderStateTO;

		// remove non-replayable
		replayTO.battleInputs.RemoveAll((battleInputTO) => { return battleInputTO.type == BattleInputTypeTO.RECORD_ONLY; });

		BattleOutcome outcome = new BattleOutcome();
		outcome.PopulateReplayFromTO(replayTO);

		ReplayResult result = new ReplayResult();

		result.defenderInitialHitpoints = simulatedWorld.tilemap.GetSumOfBuildingHealthForOwner(OwnerType.Owner_Defence);

		// Attacker starting hitpoints are summed over unit deploy inputs, using the active
		// variation in the current game profile. Unit ids missing from troopConfig add nothing.
		foreach(BattleInput input in outcome.inputReplay.inputs) {
			if(input is AddUnitBattleInput) {
				AddUnitBattleInput add = (AddUnitBattleInput)input;
				TroopTemplate template = null;
				if(GameManager.instance.gameConfig.troopConfig.TryGetValue(add.unitId,out template)) {
					
					EntityVariationTemplateWrapper variationTemp = GameManager.instance.profile.GetActiveTemplateForTroopByType (template.type);
					
					EntityParameters parameters = EntityParameters.Create(template, variationTemp);

					result.attackerInitialHitpoints += parameters.HP;
				}
			}
		}


		battleManager.initWithGameWorld(simulatedWorld, simulatedWorld.attackerProfile, outcome);
		simulatedWorld.attackerProfile.ApplyTroopCountsToBattle(battleManager);

		// Steps 0.05s at a time with no frame cap until the battle reaches its post-battle state.
		while (battleManager.GetState() != BattleState.BattleState_PostBattle)
		{
			battleManager.Update(0.05f);
		}
		BattleOutcome runOutcome = battleManager.GetOutcome();

		result.defenderFinalHitpoints = simulatedWorld.tilemap.GetSumOfBuildingHealthForOwner(OwnerType.Owner_Defence);

		// Attacker final hitpoints are the health of offence entities still on the map.
		foreach(TileEntity entity in simulatedWorld.tilemap.getAllEntitiesByOwnerType(OwnerType.Owner_Offence)) {
			result.attackerFinalHitpoints += entity.GetHealth();
		}

		result.percentageComplete = runOutcome.percentageComplete;

		return result;
	}

	/// <summary>
	/// Applies the action to every replay in every readable suite. The if statement evaluates the
	/// action for each entry, so all matches are updated, and a suite is rewritten only when some
	/// call returned true.
	/// </summary>
	private void RefactorTests(Func<Replay,bool> action) {
		foreach(var suite in ListSuites()) {
			var config = LoadSuiteInternal(suite);
			if(config != null) {
				bool save = false;
				foreach(var replay in config.configs) {
					if(action(replay)) {
						save = true;
					}
				}

				if(save) {
					SaveTestsSuite(config);
				} else {
					Logger.WarnCh("Sim", "No change found in suite: " + suite);
				}
			}
			else {
				Logger.WarnCh("Sim", "Failed to load suite: " + suite);
			}
		}
	}

	/// <summary>
	/// Moves the file first; if the move throws, for example because the source is missing or the
	/// target exists, nothing else changes.
	/// </summary>
	public void RenameInput(Replay replay, string inputNewName)
	{
		if(replay.input == inputNewName) return;

		try {
			File.Move(
				Path.Combine(inputsDir, replay.input + ".replay"),
				Path.Combine(inputsDir, inputNewName + ".replay"));
		} catch(Exception e) {
			Logger.Warn(e);
			return;
		}

		// This runs only after the move succeeded.
		RefactorTests(delegate(Replay replayCandidate) {
			bool found = replayCandidate.input == replay.input;
			if(found)
				replayCandidate.input = inputNewName;
			return found;
		});

		// Updated last; if this object belongs to an in-memory suite such as currentSuite, that
		// suite is not re-saved here.
		replay.input = inputNewName;
	}

	/// <summary>
	/// Same steps as RenameInput, for the village file and the village field.
	/// </summary>
	public void RenameVillage(Replay replay, string villageNewName)
	{
		if(replay.village == villageNewName) return;
		
		var oldPath = Path.Combine(villagesDir, replay.village + ".state");
		var newPath = Path.Combine(villagesDir, villageNewName + ".state");
		try {
			File.Move(oldPath, newPath);
		} catch(Exception e) {
			Logger.Warn(e);
			return;
		}
		
		RefactorTests(delegate(Replay replayCandidate) {
			bool found = replayCandidate.village == replay.village;
			if(found)
				replayCandidate.village = villageNewName;
			return found;
		});
		
		replay.village = villageNewName;
	}

	/// <summary>
	/// Starts from every village and input file and removes the names referenced by readable
	/// suites. Files used only by unreadable suites therefore appear as garbage. It returns full
	/// paths and deletes nothing.
	/// </summary>
	public List<string> GarbageCollect()
	{
		var allUsedInputs = new HashSet<string>();
		var allUsedVillages = new HashSet<string>();
		
		foreach(var village in Directory.GetFiles(villagesDir)) {
			if(!village.EndsWith(".meta")) {
				allUsedVillages.Add(fileToVillage(village));
			}
		}
		
		foreach(var input in Directory.GetFiles(inputsDir)) {
			if(!input.EndsWith(".meta")) {
				allUsedInputs.Add(fileToInput(input));
			}
		}

		foreach(var suite in ListSuites()) {
			var config = LoadSuiteInternal(suite);
			if(config != null) {
				foreach(var replay in config.configs) {
					allUsedVillages.Remove(replay.village);
					allUsedInputs.Remove(replay.input);
				}
			}
		}

		var garbage = new List<string>();
		garbage.AddRange(new List<string>(allUsedVillages).ConvertAll(villageToFile));
		garbage.AddRange(new List<string>(allUsedInputs).ConvertAll(inputToFile));

		return garbage;
	}

	/// <summary>
	/// Rebuilds a complete replay from the split pair and drops RECORD_ONLY inputs. The defender
	/// state is also assigned as the attacker state.
	/// </summary>
	public com.torvinex.panda.proto.BattleReplayTO GetReplayTO(Replay replay) {
		var replayData = File.ReadAllBytes(inputToFile(replay.input));
		var replayTO = externalizer.Parse<com.torvinex.panda.proto.BattleReplayTO>(replayData);
		
		var villageData = File.ReadAllBytes(villageToFile(replay.village));
		replayTO.defenderState = externalizer.Parse<com.torvinex.panda.proto.PlayerStateTO>(villageData);

		replayTO.attackerState = replayTO.defenderState;
		
		replayTO.battleInputs.RemoveAll((battleInputTO) => { return battleInputTO.type == BattleInputTypeTO.RECORD_ONLY; });

		return replayTO;
	}

	/// <summary>
	/// Splits an external replay into a village file and an input file named after the source file
	/// plus a timestamp. The two timestamps are taken separately and can differ across a second
	/// boundary. The entry is added to currentSuite in memory only.
	/// </summary>
	public void AddReplay(string file) {
		var key = Path.GetFileNameWithoutExtension(file);
		var data = File.ReadAllBytes(file);
		var replayTO = externalizer.Parse<com.torvinex.panda.proto.BattleReplayTO>(data);
		var villageData = externalizer.GetBytes<com.torvinex.panda.proto.PlayerStateTO>(replayTO.defenderState);
		replayTO.attackerState = null;
		replayTO.defenderState = null;
		data = externalizer.GetBytes<com.torvinex.panda.proto.BattleReplayTO>(replayTO);

		var replay = new Replay();
		replay.village = key + "-" + safeNowString();
		File.WriteAllBytes(villageToFile(replay.village), villageData);
		replay.input = key + "-" + safeNowString();
		File.WriteAllBytes(inputToFile(replay.input), data);

		currentSuite.configs.Add(replay);
	}

	/// <summary>
	/// Builds and saves a new suite named after the directory. It pairs every .state file there
	/// with the first input of currentSuite, and throws if that suite is empty. A village whose
	/// copy fails is logged but still added, and _lastSuite is not changed.
	/// </summary>
	public void AddDirectoryOfVillages(string directory)
	{
		var suite = new ReplaySuite();

		var initialInput = currentSuite.configs[0].input;

		suite.name = Path.GetFileNameWithoutExtension(directory);
		foreach(var file in Directory.GetFiles(directory, "*.state")) {
			var replay = new Replay();
			replay.village = Path.GetFileNameWithoutExtension(file);

			// use the first test's input
			replay.input = initialInput;
			try {
				File.Copy(file, villageToFile(replay.village), true);
			} catch(Exception e) {
				Logger.Info("Skipping " + file + ": " + e);
			}
			suite.configs.Add(replay);
		}

		SaveTestsSuite(suite);
	}
}
