/*
 * Runs a debug editing HUD for villages: Unity calls Start once, then Update and OnGUI each frame.
 * Start subscribes to the world editor's selection event, whose handler stores the selected tile
 * entity. OnGUI then offers upgrade, downgrade, delete and text fields for that entity, or troop
 * presets that rewrite the profile's troop levels and counts when nothing is selected. The static
 * village name field drives Load, Save, the village list and Battle Node, and each load, save or
 * clear waits on a VillageManager callback or a BasicDialog confirmation before acting. getWorld
 * caches the world that Save and Clear act on.
 */
using UnityEngine;
using System.Collections.Generic;

public class VillageEditorHUD : MonoBehaviour 
{
	/// <summary>
	/// Static, so the name typed here is shared by every instance of this HUD and kept after one is
	/// destroyed; Start only fills it from PlayerPrefs while it is still empty.
	/// </summary>
	static string villageEditorName = string.Empty;
	private Vector2 villageScrollViewPos = new Vector2();
	/// <summary>
	/// Together with showVillageListPerNode this gives three states: hidden, list of every village,
	/// or list of only the villages that nodes battle in.
	/// </summary>
	bool showVillageList;
	/// <summary>
	/// Node from the last BattleThisNode call that found a match; reused when the current name
	/// matches no node.
	/// </summary>
	BattleNode lastBattleNode;
	private bool showVillageListPerNode = true;

	bool showGUI = true;

	/// <summary>
	/// First entity of the latest selection, or null; OnGUI shows either the entity tools or the
	/// troop presets depending on it.
	/// </summary>
	TileEntity selectedTileEntity;
	/// <summary>
	/// Filled lazily by getWorld and then reused.
	/// </summary>
	GameWorld _world;
	
	/// <summary>
	/// Rows are border and floor resource names for the BG button; an empty string in either column
	/// is replaced by a grass default when applied.
	/// </summary>
	string[,] backdrops = new string[,] { 
		{string.Empty, string.Empty}, {"s3/BorderRocky", string.Empty}, {"s3/BorderRocky", "s3/FloorRocky"}, {"s3/BorderSnow", "s3/FloorRocky"}, 
		{"s3/BorderSnow", "s3/FloorSnow"}, {"s3/BorderSnow", "s3/FloorGrass"}, {"s3/BorderBadlands", "s3/FloorBadlands"},
		{string.Empty, "s3/FloorRocky"}, {"jpgs/bg/BorderShining", "res/bg/FloorShining"} };
	/// <summary>
	/// Row of backdrops last applied; starts at 0, so the first BG click applies row 1.
	/// </summary>
	int backdropIndex = 0;

	void Start()
	{
		if(WorldView.current != null)
			WorldView.current.Editor.OnSelectionChange += HandleWorldViewcurrentonSelectionChange;
		
		// Loads every village up front so allVillages can feed the list view later.
		VillageManager.GetInstance().LoadAllVillages();
		string prevVillage = PlayerPrefs.GetString("pref.villageEditorVillage");
		if(string.IsNullOrEmpty(villageEditorName) && prevVillage != null)
			villageEditorName = prevVillage;
	}

	void OnDestroy()
	{
		if(WorldView.current != null)
			WorldView.current.Editor.OnSelectionChange -= HandleWorldViewcurrentonSelectionChange;
	}

	void Update()
	{
		if(Input.GetKeyDown(KeyCode.H)) 
		{
			// H flips the GUI on and off; OnGUI returns at once while it is off, so H is the only
			// way back.
			showGUI = !showGUI;
		}
		if(Input.GetKeyDown(KeyCode.M)) 
		{
			// Both flags are set from the negated SFX flag, so they end up equal even if they
			// differed: with music on and SFX off, one press turns both on.
			SoundEngine.MusicEnabled = SoundEngine.SfxEnabled = !SoundEngine.SfxEnabled;
		}
	}

	/// <summary>
	/// Keeps only the first selected entity when several are selected; an empty list clears the
	/// selection.
	/// </summary>
	void HandleWorldViewcurrentonSelectionChange (List<SelectableComponent> selections)
	{
		if(selections.Count > 0)
		{
			this.selectedTileEntity = selections[0].TileEntity;
		}
		else
		{
			this.selectedTileEntity = null;
		}
	}

	void OnGUI()
	{
		if(!showGUI)
		{
			return;
		}

		if (GUI.Button(new Rect(10, Screen.height - 10 - 40, 140, 40), "Hide GUI (H to show)"))
		{
			this.showGUI = false;
		}

		if(GUI.Button(new Rect(10, Screen.height - 10 - 80, 40, 40), "BG"))
		{
			// Wraps around the row count: with 9 rows, index 8 goes to (8 + 1) % 9 = 0, and row 0
			// has both names empty, so both grass defaults are used.
			this.backdropIndex = (this.backdropIndex + 1) % this.backdrops.GetLength(0);
			TileWorldBackground background = (TileWorldBackground)FindObjectOfType(typeof(TileWorldBackground));
			if(background != null)
			{
				string border = this.backdrops[this.backdropIndex, 0];
				string floor = this.backdrops[this.backdropIndex, 1];
				if (string.IsNullOrEmpty(border))
					border = "res/bg/BorderGrass";
				if (string.IsNullOrEmpty(floor))
					floor = "res/bg/FloorGrass";
				Debug.Log(border);
				Debug.Log(floor);
				background.SetDefaultByNames(border, floor);
			}
		}

		if(this.selectedTileEntity != null)
		{
			// The key check lets U work without clicking. GetKeyDown is true for the whole frame,
			// and OnGUI can run several times per frame, so the key is read only on the Repaint pass.
			if(GUI.Button(new Rect(10, 10, 200, 60), "Upgrade") || (Event.current.type == EventType.Repaint && Input.GetKeyDown(KeyCode.U) && GUIUtility.keyboardControl == 0))
			{
				BuildingTemplate oldTemplate = this.selectedTileEntity.template as BuildingTemplate;
				// Looks up the template with the same type and mode one level higher; if the
				// config has none, for example past the top level, nothing changes.
				BuildingTemplate newTemplate = GameManager.instance.gameConfig.FindBuildingTemplateByTypeAndLevelAndMode(this.selectedTileEntity.template.type, this.selectedTileEntity.template.level + 1, oldTemplate.modeIndex);
				if(newTemplate != null)
				{
					this.selectedTileEntity.DebugReplace(newTemplate);
				}
			}
			if(GUI.Button(new Rect(10, 75, 200, 60), "Downgrade") || (Event.current.type == EventType.Repaint && Input.GetKeyDown(KeyCode.D) && GUIUtility.keyboardControl == 0))
			{
				BuildingTemplate oldTemplate = this.selectedTileEntity.template as BuildingTemplate;
				// Same lookup one level lower; no matching template means no change.
				BuildingTemplate newTemplate = GameManager.instance.gameConfig.FindBuildingTemplateByTypeAndLevelAndMode(this.selectedTileEntity.template.type, this.selectedTileEntity.template.level - 1, oldTemplate.modeIndex);
				if(newTemplate != null)
				{
					this.selectedTileEntity.DebugReplace(newTemplate);
				}
			}
			if(GUI.Button(new Rect(10, 140, 200, 60), "Delete") || (Event.current.type == EventType.Repaint && Input.GetKeyDown(KeyCode.Backspace) && GUIUtility.keyboardControl == 0))
			{
				this.selectedTileEntity.DebugRemove();
			}

			if(this.selectedTileEntity != null)
			{
				EntityTemplate template = this.selectedTileEntity.template;
				// The label shows the selected entity's current level, which the push then copies
				// to every entity of its type.
				if(GUI.Button(new Rect(10, 205, 200, 60), "Set All " + template.GetLocalName() + " to level " + template.level))
				{
					this.selectedTileEntity.DebugPushLevelToAllEntitiesOfThisType();
				}

				// Each field is redrawn from the entity's current value every GUI pass, and the
				// setter runs only when the returned text differs, so unchanged fields write
				// nothing.
				string instanceName = this.selectedTileEntity.GetInstanceName() ?? string.Empty;
				GUI.Label(new Rect(10, 275, 60, 40), "Name:");
				string newInstanceName = GUI.TextField(new Rect(110, 275, 120, 40), instanceName);
				if(newInstanceName != instanceName)
				{
					this.selectedTileEntity.SetInstanceName(newInstanceName);
				}
				string destroyFlag = this.selectedTileEntity.GetDestroyFlag() ?? string.Empty;
				GUI.Label(new Rect(10, 315, 60, 40), "Flag:");
				string newDestroyFlag = GUI.TextField(new Rect(110, 315, 120, 40), destroyFlag);
				if(newDestroyFlag != destroyFlag)
				{
					this.selectedTileEntity.SetDestroyFlag(newDestroyFlag);
				}
				string macros = this.selectedTileEntity.GetMacros() ?? string.Empty;
				GUI.Label(new Rect(10, 355, 60, 40), "Macros:");
				string newMacros = GUI.TextField(new Rect(110, 355, 120, 40), macros);
				if(newMacros != macros)
				{
					this.selectedTileEntity.SetMacros(newMacros);
				}
			}
		}

		// The Load and Save buttons appear only while the name is non-empty.
		villageEditorName = GUI.TextField(new Rect(Screen.width - 210, 20, 200, 30), villageEditorName);
		if(villageEditorName.Length > 0)
		{
			if(GUI.Button(new Rect(Screen.width - 210, 80, 95, 60), "Load"))
			{
				// GetVillage answers through the callback; DoLoadVillage then asks for
				// confirmation or reports that the name does not exist.
				VillageManager.GetInstance().GetVillage(VillageEditorHUD.villageEditorName, new VillageCallback(this.DoLoadVillage));
			}
			if(GUI.Button(new Rect(Screen.width - 105, 80, 95, 60), "Save"))
			{
				// The callback receives null when no village has this name, which selects the "new
				// village" wording in the save dialog.
				VillageManager.GetInstance().GetVillage(VillageEditorHUD.villageEditorName, new VillageCallback(this.OnGetVillageToSave));
			}
		}

		// Stay null unless a preset button was clicked this pass; debugUnits maps troop type to
		// level, debugTroops maps troop type to count.
		Dictionary<string, int> debugUnits = null;
		Dictionary<string, int> debugTroops = null;

		int buttonHeight = 30;
		// Presets start at y 240 and each row moves down by buttonHeight; from L5 on a row holds
		// two half-width buttons side by side.
		int troopsY = 240;
		int troopsX = 10;
		
		int troopButtonWidth = 75;
		if (selectedTileEntity == null)
		{
			if (GUI.Button(new Rect(troopsX, troopsY, 150, buttonHeight), "Troops L1"))
			{
				debugUnits = new Dictionary<string, int>();
				debugUnits.Add("swordsman", 1);
				debugUnits.Add("ninja", 1);
				
				debugTroops = new Dictionary<string, int>();
				debugTroops.Add("swordsman", 20);
				debugTroops.Add("ninja", 10);
			}
			troopsY += buttonHeight;
			if (GUI.Button(new Rect(troopsX, troopsY, 150, buttonHeight), "Troops L2"))
			{
				debugUnits = new Dictionary<string, int>();
				debugUnits.Add("swordsman", 1);
				debugUnits.Add("ninja", 1);
				debugUnits.Add("ram", 1);
				debugUnits.Add("commander", 1);
				
				debugTroops = new Dictionary<string, int>();
				debugTroops.Add("swordsman", 20);
				debugTroops.Add("ninja", 10);
				debugTroops.Add("ram", 3);
				debugTroops.Add("commander", 2);
			}
			troopsY += buttonHeight;
			if (GUI.Button(new Rect(troopsX, troopsY, 150, buttonHeight), "Troops L3"))
			{
				debugUnits = new Dictionary<string, int>();
				debugUnits.Add("swordsman", 1);
				debugUnits.Add("ninja", 1);
				debugUnits.Add("ram", 1);
				
				debugTroops = new Dictionary<string, int>();
				debugTroops.Add("swordsman", 27);
				debugTroops.Add("ninja", 25);
				debugTroops.Add("ram", 2);
			}
			troopsY += buttonHeight;
			if (GUI.Button(new Rect(troopsX, troopsY, 150, buttonHeight), "Troops L4"))
			{
				debugUnits = new Dictionary<string, int>();
				debugUnits.Add("swordsman", 1);
				debugUnits.Add("archer", 1);
				debugUnits.Add("ninja", 1);
				debugUnits.Add("ram", 1);
				debugUnits.Add("commander", 1);
				
				debugTroops = new Dictionary<string, int>();
				debugTroops.Add("swordsman", 40);
				debugTroops.Add("ninja", 12);
				debugTroops.Add("ram", 2);
				debugTroops.Add("commander", 2);
			}
			troopsY += buttonHeight;
			if (GUI.Button(new Rect(troopsX, troopsY, troopButtonWidth, buttonHeight), "L5a"))
			{
				debugUnits = new Dictionary<string, int>();
				debugUnits.Add("swordsman", 2);
				debugUnits.Add("ninja", 2);
				debugUnits.Add("ram", 2);
				debugUnits.Add("commander", 1);
				debugUnits.Add("archer", 1);
				
				debugTroops = new Dictionary<string, int>();
				debugTroops.Add("swordsman", 34);
				debugTroops.Add("ninja", 20);
				debugTroops.Add("archer", 30);
				debugTroops.Add("ram", 4);
				debugTroops.Add("commander", 4);
			}
			if (GUI.Button(new Rect(troopsX + troopButtonWidth, troopsY, troopButtonWidth, buttonHeight), "L5b"))
			{
				debugUnits = new Dictionary<string, int>();
				debugUnits.Add("swordsman", 3);
				debugUnits.Add("ninja", 3);
				debugUnits.Add("ram", 2);
				debugUnits.Add("commander", 2);
				debugUnits.Add("archer", 1);
				debugUnits.Add("freezespell", 1);
				
				debugTroops = new Dictionary<string, int>();
				debugTroops.Add("swordsman", 34);
				debugTroops.Add("ninja", 20);
				debugTroops.Add("archer", 30);
				debugTroops.Add("ram", 4);
				debugTroops.Add("commander", 4);
				debugTroops.Add("freezespell", 2);
			}
			troopsY += buttonHeight;
			if (GUI.Button(new Rect(troopsX, troopsY, troopButtonWidth, buttonHeight), "L6a"))
			{
				debugUnits = new Dictionary<string, int>();
				debugUnits.Add("swordsman", 3);
				debugUnits.Add("ninja", 3);
				debugUnits.Add("ram", 2);
				debugUnits.Add("commander", 2);
				debugUnits.Add("archer", 2);
				
				debugTroops = new Dictionary<string, int>();
				debugTroops.Add("swordsman", 41);
				debugTroops.Add("ninja", 20);
				debugTroops.Add("archer", 38);
				debugTroops.Add("ram", 4);
				debugTroops.Add("commander", 4);

				debugUnits.Add("freezespell", 1);
				debugTroops.Add("freezespell", 2);
			}
			if (GUI.Button(new Rect(troopsX + troopButtonWidth, troopsY, troopButtonWidth, buttonHeight), "L6b"))
			{
				debugUnits = new Dictionary<string, int>();
				debugUnits.Add("swordsman", 3);
				debugUnits.Add("ninja", 3);
				debugUnits.Add("ram", 2);
				debugUnits.Add("commander", 2);
				debugUnits.Add("archer", 2);
				debugUnits.Add("oni", 1);
				
				debugTroops = new Dictionary<string, int>();
				debugTroops.Add("swordsman", 40);
				debugTroops.Add("ninja", 20);
				debugTroops.Add("archer", 34);
				debugTroops.Add("ram", 4);
				debugTroops.Add("commander", 4);
				debugTroops.Add("oni", 5);

				debugUnits.Add("freezespell", 1);
				debugTroops.Add("freezespell", 2);
			}
			troopsY += buttonHeight;
			if (GUI.Button(new Rect(troopsX, troopsY, troopButtonWidth, buttonHeight), "L7a"))
			{
				debugUnits = new Dictionary<string, int>();
				debugUnits.Add("swordsman", 3);
				debugUnits.Add("ninja", 3);
				debugUnits.Add("ram", 2);
				debugUnits.Add("commander", 2);
				debugUnits.Add("archer", 2);
				debugUnits.Add("oni", 1);
				debugUnits.Add("healer", 1);
				
				debugTroops = new Dictionary<string, int>();
				debugTroops.Add("swordsman", 40);
				debugTroops.Add("ninja", 20);
				debugTroops.Add("archer", 34);
				debugTroops.Add("ram", 4);
				debugTroops.Add("commander", 4);
				debugTroops.Add("oni", 3);
				debugTroops.Add("healer", 1);

				debugUnits.Add("freezespell", 1);
				debugTroops.Add("freezespell", 2);
			}
			if (GUI.Button(new Rect(troopsX + troopButtonWidth, troopsY, troopButtonWidth, buttonHeight), "L7b"))
			{
				debugUnits = new Dictionary<string, int>();
				debugUnits.Add("swordsman", 3);
				debugUnits.Add("ninja", 3);
				debugUnits.Add("ram", 2);
				debugUnits.Add("commander", 2);
				debugUnits.Add("archer", 2);
				debugUnits.Add("oni", 1);
				debugUnits.Add("healer", 1);
				
				debugTroops = new Dictionary<string, int>();
				debugTroops.Add("swordsman", 50);
				debugTroops.Add("ninja", 20);
				debugTroops.Add("archer", 34);
				debugTroops.Add("ram", 4);
				debugTroops.Add("commander", 5);
				debugTroops.Add("oni", 3);
				debugTroops.Add("healer", 1);

				debugUnits.Add("freezespell", 1);
				debugTroops.Add("freezespell", 2);
			}
			troopsY += buttonHeight;
			if (GUI.Button(new Rect(troopsX, troopsY, troopButtonWidth, buttonHeight), "L8a"))
			{
				debugUnits = new Dictionary<string, int>();
				debugUnits.Add("swordsman", 3);
				debugUnits.Add("ninja", 3);
				debugUnits.Add("ram", 3);
				debugUnits.Add("commander", 3);
				debugUnits.Add("archer", 3);
				debugUnits.Add("oni", 2);
				debugUnits.Add("healer", 2);
				
				debugTroops = new Dictionary<string, int>();
				debugTroops.Add("swordsman", 40);
				debugTroops.Add("ninja", 20);
				debugTroops.Add("archer", 50);
				debugTroops.Add("ram", 4);
				debugTroops.Add("commander", 4);
				debugTroops.Add("oni", 3);
				debugTroops.Add("healer", 1);

				debugUnits.Add("freezespell", 2);
				debugTroops.Add("freezespell", 3);
			}
			if (GUI.Button(new Rect(troopsX + troopButtonWidth, troopsY, troopButtonWidth, buttonHeight), "L8b"))
			{
				debugUnits = new Dictionary<string, int>();
				debugUnits.Add("swordsman", 3);
				debugUnits.Add("ninja", 3);
				debugUnits.Add("ram", 3);
				debugUnits.Add("commander", 3);
				debugUnits.Add("archer", 3);
				debugUnits.Add("oni", 2);
				debugUnits.Add("healer", 2);
				debugUnits.Add("master", 1);
				
				debugTroops = new Dictionary<string, int>();
				debugTroops.Add("swordsman", 40);
				debugTroops.Add("ninja", 20);
				debugTroops.Add("archer", 50);
				debugTroops.Add("ram", 4);
				debugTroops.Add("commander", 4);
				debugTroops.Add("oni", 3);
				debugTroops.Add("healer", 1);
				debugTroops.Add("master", 1);

				debugUnits.Add("freezespell", 3);
				debugTroops.Add("freezespell", 3);
			}
			troopsY += buttonHeight;
			// Drawn in the right half of its row at the troopButtonWidth offset, like the other
			// "b" presets.
			if (GUI.Button(new Rect(troopsX + troopButtonWidth, troopsY, troopButtonWidth, buttonHeight), "L9b"))
			{
				debugUnits = new Dictionary<string, int>();
				debugUnits.Add("swordsman", 5);
				debugUnits.Add("ninja", 5);
				debugUnits.Add("ram", 5);
				debugUnits.Add("commander", 5);
				debugUnits.Add("archer", 5);
				debugUnits.Add("oni", 5);
				debugUnits.Add("healer", 5);
				debugUnits.Add("master", 3);
				debugUnits.Add("dragon", 4);
				
				debugTroops = new Dictionary<string, int>();
				debugTroops.Add("swordsman", 0);
				debugTroops.Add("ninja", 0);
				debugTroops.Add("archer", 130);
				debugTroops.Add("ram", 6);
				debugTroops.Add("commander", 4);
				debugTroops.Add("oni", 0);
				debugTroops.Add("healer", 0);
				debugTroops.Add("master", 0);
				debugTroops.Add("dragon", 2);

				debugUnits.Add("freezespell", 5);
				debugTroops.Add("freezespell", 4);
			}

			if (debugUnits != null)
			{
				// Each listed type is raised to the given level through the profile.
				foreach (string key in debugUnits.Keys)
				{
					GameManager.instance.profile.UpgradeTroopType(key, debugUnits[key]);
					Debug.Log(key + " level " + debugUnits[key]);
				}
			}
			
			if (debugTroops != null)
			{
				// Troop counts are cleared first, so types missing from the preset end with none,
				// and listed types get exactly the given count.
				GameManager.instance.profile.DebugClearTroops();
				
				foreach (string key in debugTroops.Keys)
				{
					GameManager.instance.profile.SetTroopCount(key, debugTroops[key]);
					Debug.Log(key + "  " + debugTroops[key] + "x");
				}
			}
		}

		if(GUI.Button(new Rect(Screen.width - 210, 150, 150, 60), "All Villages"))
		{
			// From hidden this shows all villages; from all villages it hides; from per-node it
			// switches to all villages.
			if(!showVillageList)
			{
				showVillageListPerNode = false;
				showVillageList = true;
			}
			else if(!showVillageListPerNode)
				showVillageList = false;
			else
				showVillageListPerNode = false;
		}
		if (GUI.Button (new Rect (Screen.width - 60, 150, 50, 60), "Nodes")) 
		{
			// Toggles per-node mode; from hidden it shows the per-node list, from per-node it
			// hides, and from all villages it switches to per-node.
			showVillageListPerNode = !showVillageListPerNode;
			if(!showVillageList)
				showVillageList = showVillageListPerNode = true;
			if(!showVillageListPerNode)
				showVillageList = false;
		}
		if(showVillageList)
		{
			// The list is rebuilt on every GUI pass while it is shown.
			List<Village> villageList = GetVillageList();
			// The inner content is 10000 pixels tall so GUILayout buttons stacked inside can be
			// scrolled within the 500-pixel view.
			villageScrollViewPos = GUI.BeginScrollView(new Rect(350, 20, 150, 500), villageScrollViewPos, new Rect(0, 0, 110, 10000));
			foreach (Village village in villageList)
			{
				if(GUILayout.Button(village.name))
				{
					// Goes through the same confirmation dialog as the Load button.
					DoLoadVillage(village);
				}
			}
			GUI.EndScrollView();
		}

		if(GUI.Button(new Rect(Screen.width - 210, 250, 200, 40), "Clear"))
		{
			BasicDialog.Show("Are you sure you want to clear all buildings?", "OK", "Cancel", delegate (bool ok) {
				if(ok)
				{
					// Runs only after the dialog returns OK, on the world from getWorld.
					getWorld().tilemap.DebugRemoveAll();
				}
			});
		}

		if(GUI.Button(new Rect(Screen.width - 210, 310, 200, 40), "Create Fake Player"))
		{
			FakePlayerPanel.AddToRootUI();
		}

		if(GUI.Button(new Rect(Screen.width - 210, 370, 200, 40), "Battle Node"))
		{
			BattleThisNode();
		}
	}

	void OnGetVillageToSave(Village village)
	{
		// The initial text is replaced in both branches below; only "Overwrite " or "Save new
		// village named " reaches the dialog.
		string message = "Save";
		if(village != null)
			message = "Overwrite ";
		else
		{
			message = "Save new village named ";
		}
		
		BasicDialog.Show(message + villageEditorName + "?", "OK", "Cancel", delegate (bool ok) {
			if(ok)
			{
				// The name is remembered only after a confirmed save, so the next Start restores
				// the last saved village.
				PlayerPrefs.SetString("pref.villageEditorVillage", villageEditorName);
				VillageManager.GetInstance().SaveVillage(villageEditorName, getWorld());
			}
		});
	}

	void BattleThisNode()
	{
		// Takes the first node whose battleVillageId equals the current editor name.
		List<com.torvinex.panda.proto.NodeTemplate> nodes = GameManager.instance.gameConfig.nodes;

		com.torvinex.panda.proto.NodeTemplate nodeTemplate = null;
		foreach(com.torvinex.panda.proto.NodeTemplate template in nodes)
		{
			if(template.battleVillageId == VillageEditorHUD.villageEditorName)
			{
				nodeTemplate = template;
				break;
			}
		}

		BattleNode node = null;
		if(nodeTemplate != null)
		{
			node = NodeTemplateHelper.CreateNode(nodeTemplate) as BattleNode;
		}

		if(node != null)
		{
			// Remembered so a later call with a name that matches no node can still start this
			// battle.
			lastBattleNode = node;

			GameManager.instance.Triggers.SetEnabled(true);
		}
		else
		{
			// Falls back to the node from the last matching call; before any match this is null.
			node = lastBattleNode;
		}

		// The player's own world goes into a village named "NoNode" and is passed with the node to
		// startBattle.
		Village village = new Village("NoNode", GameManager.instance.profile.world);

		GameManager.instance.startBattle(node, village, false);
	}

	List<Village> GetVillageList()
	{
		// In per-node mode the list holds only villages that some node battles in; nodes with an
		// empty battleVillageId are skipped, and names with no village are left out.
		if(showVillageListPerNode)
		{
			List<Village> villageList = new List<Village>();
			List<com.torvinex.panda.proto.NodeTemplate> nodes = GameManager.instance.gameConfig.nodes;
			int closureCount = 0;
			foreach(com.torvinex.panda.proto.NodeTemplate nodeTemplate in nodes)
			{
				if(!string.IsNullOrEmpty(nodeTemplate.battleVillageId))
				{
					// Counts lookups still waiting; each callback lowers it after adding its
					// village, if any.
					closureCount++;
					VillageManager.GetInstance().GetVillage(nodeTemplate.battleVillageId, delegate(Village village) {
						if(village != null)
						{
							villageList.Add(village);
						}
						closureCount--;
					});
				}
			}
			while(closureCount > 0)
			{
			}
			return villageList;
		}
		else
			return VillageManager.GetInstance().allVillages;
	}

	void DoLoadVillage(Village village)
	{
		if(village != null)
		{
			BasicDialog.Show("Load " + village.name + "?", "OK", "Cancel", delegate (bool ok) {
				if(ok)
				{
					// The confirmed village's name replaces the typed name, so Save and Battle
					// Node then target it.
					VillageEditorHUD.villageEditorName = village.name;
					GameManager.instance.StartVillageEditor(village);
				}
			});
		}
		else
		{
			// Reached when GetVillage found nothing for the typed name.
			BasicDialog.Show(VillageEditorHUD.villageEditorName + " does not exist", "OK", null);
		}
	}

	public GameWorld getWorld()
	{
		if(_world == null)
			_world = WorldView.current ? WorldView.current.world : new GameWorld(new WorldSetup(TileWorldMode.Canvas));
		return _world;
	}
}
