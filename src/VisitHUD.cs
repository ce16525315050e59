/*
 * Drives the HUD shown while visiting another player's world. Start fills the name, honour and
 * level widgets from the active world's owner profile, subscribes to the world editor's selection
 * event, hides the info widgets and switches sound to the canvas location. Selection changes flow
 * into UpdateSelection, which stores the chosen structure and shows the info button and
 * description only when it allows visiting info; OnInfoClicked reads that stored selection. Admins
 * also get an ATTACK button that starts a battle against the visited world.
 */
using UnityEngine;

public class VisitHUD : BaseWorldComponent
{
	public UILabel nameLabel;

	public CurrencyBarSymbol honorLabel;

	public UILabel SelectedItemLabel;

	public SimpleButtonSymbol InfoButton;

    public PlayerLevelSymbol PlayerLevel;

	private StructureTileEntityComponent selection;

	private WorldEditor editor;
	
	private void Start()
	{
		UserProfile profile = GameManager.instance.activeWorld.ownersProfile;
		if(profile != null)
		{
			nameLabel.text = PlayerAniversaryUtils.GetUserNameWithAniversaryColours(profile);
			honorLabel.SetValue(profile.honour, -1);

            if (PlayerLevel != null)
                PlayerLevel.SetXpLevel(profile.Level.Level);
		}

		this.editor = WorldView.current.Editor;
		if(this.editor)
		{
			this.editor.OnSelectionChange += OnSelectionChanged;
		}

		// Starts with no selection so the info button and label are hidden until something is
		// picked.
		this.UpdateSelection(null);
		
		SoundEngine.SwitchLocation(SoundEngine.Locations.Canvas);
		SoundEngine.StartMusic("Canvas");
	}

	void OnGUI()
	{
		if (GameManager.instance.profile.IsAdmin())
		{
			if (GUI.Button(new Rect(100, 0, 100, 50), "ATTACK")) 
			{
				// The defender state comes from the visited owner's profile with the active world
				// written into it; the attacker is the local player's profile.
				com.torvinex.panda.proto.PlayerStateTO playerStateTO = GameManager.instance.activeWorld.ownersProfile.CreateTO();
				GameManager.instance.activeWorld.PopulateToTransferObject(playerStateTO);
				GameManager.instance.startBattle(new StartBattleData(playerStateTO, GameManager.instance.profile.CreateTO()));
			}
		}	
	}
	
	public void OnSelectionChanged(System.Collections.Generic.List<SelectableComponent> selections)
	{
		// Only a single selection counts; none or several clear the stored structure.
		if(selections != null && selections.Count == 1)
		{
			this.UpdateSelection(selections[0].TileEntity.StructureComponent);
		}
		else
		{
			this.UpdateSelection(null);
		}
	}

	private void UpdateSelection(StructureTileEntityComponent structure)
	{
		this.selection = structure;

		// The button and label are shown only for a structure that reports it can show visiting
		// info.
		bool structureActive = structure != null && structure.CanShowVisitingInfo();
		UIUtils.SetActiveIfExists(this.InfoButton, structureActive);

		if (this.SelectedItemLabel)
		{
			if (structureActive == true)
			{
				this.SelectedItemLabel.enabled = true;
				this.SelectedItemLabel.text = structure.GetDescriptionText();
			}
			else
			{
				this.SelectedItemLabel.enabled = false;
			}
		}
	}
	
	public void OnHomeClicked() 
	{
		GameManager.instance.GotoHomeWorld(TransitionType.Bamboo, null);
	}

	public void OnInfoClicked()
	{
		// Checked again at click time before the panel is built from the structure's parent
		// parameters.
		if(this.selection != null && this.selection.CanShowVisitingInfo())
		{
			EntityParameters p = this.selection.GetParent().Parameters;
			BuildingInfoPanel.Create(p.template as BuildingTemplate, p.variation);
		}
	}

	public void OnDestroy()
	{
		if(this.editor)
		{
			this.editor.OnSelectionChange -= OnSelectionChanged;
		}
	}

	public void ProfileClick()
	{
		UserProfile profile = GameManager.instance.activeWorld.ownersProfile;
		if(profile != null)
		{
			ProfilePanel.Show(profile);
		}
	}
}
