/*
 * Shows a summary of one saved village (hall level, name, portrait, resources and login type) and
 * lets the player pick it. The same component serves both as the list entry and as the
 * confirmation panel. Selecting an entry opens a new copy on top of the root, filled from the same
 * player state and flagged as a confirm dialog, and its OK button reports the choice.
 */
using System;
using com.torvinex.panda.proto;

public class VillageSelectorPaneSymbol : SymbolDefinition
{
	public CurrencyBarSymbol solid;

	public CurrencyBarSymbol liquid;

	public CurrencyBarSymbol premium;

	public SimpleButtonSymbol selectButton;

	public ItemPortraitSymbol villageHall;

	public UILabel villageName;

	public SimpleLabelSymbol villageLevel;

	private PlayerStateTO playerState;

	public System.Action<LoginBy> onSelectionConfirmed;

	private LoginBy loginBy = LoginBy.None;

	private bool isConfirmDialog;

	public UIImageWithPathSymbol loginTypeIcon;

	public void PopulateFromPlayerState(PlayerStateTO playerState)
	{
		this.playerState = playerState;
		// A full game world is built from the transfer object to read the hall level and the
		// owner's resources and caps.
		GameWorld gameWorld = new GameWorld(WorldSetup.FromTransferObject(playerState, TileWorldMode.Canvas));
		gameWorld.PopulateFromTransferObject(playerState);
		int commandCenterLevel = gameWorld.tilemap.GetCommandCenterLevel();
		villageLevel.SetText(commandCenterLevel.ToString(), false);
		villageName.text = UserProfile.GetDisplayUserName(playerState.profile.username);
		// The hall portrait uses the castle template at that level with mode 0, and stays
		// unchanged when no such template exists.
		BuildingTemplate buildingTemplate = GameManager.instance.gameConfig.FindBuildingTemplateByTypeAndLevelAndMode("castle", commandCenterLevel, 0);
		if (buildingTemplate != null)
		{
			villageHall.SetTemplate(buildingTemplate);
		}
		solid.SetValue(gameWorld.ownersProfile.GetResource(ResourceTypes.Solid), gameWorld.ownersProfile.GetResourceCap(ResourceTypes.Solid), animated: false);
		solid.SetMaxValue(gameWorld.ownersProfile.GetResourceCap(ResourceTypes.Solid));
		liquid.SetValue(gameWorld.ownersProfile.GetResource(ResourceTypes.Liquid), gameWorld.ownersProfile.GetResourceCap(ResourceTypes.Liquid), animated: false);
		liquid.SetMaxValue(gameWorld.ownersProfile.GetResourceCap(ResourceTypes.Liquid));
		premium.SetValue(gameWorld.ownersProfile.GetResource(ResourceTypes.Premium), gameWorld.ownersProfile.GetResourceCap(ResourceTypes.Premium), animated: false);
	}

	public void SetLoginBy(LoginBy loginBy)
	{
		// The type is stored even without an icon, so OnSelectClicked can copy it into the confirm
		// panel. Values without a case leave the icon as it was.
		this.loginBy = loginBy;
		if (loginTypeIcon == null)
		{
			return;
		}
		switch (loginBy)
		{
		case LoginBy.TorviNex:
			loginTypeIcon.SetPath("Panda Atlas V00.AndroidDevices");
			break;
		case LoginBy.GameCentre:
			loginTypeIcon.SetPath("Panda Atlas V00.GameCentre");
			break;
		case LoginBy.GooglePlay:
			loginTypeIcon.SetPath("Panda Atlas V00.GooglePlay");
			break;
		case LoginBy.None:
			loginTypeIcon.SetPath("Panda Atlas V00.IconAboutBlue");
			break;
		}
	}

	public void OnSelectClicked()
	{
		// The confirm copy ignores its own select button, so only list entries open a dialog.
		if (!isConfirmDialog)
		{
			GameUiPanel gameUiPanel = RootUI.AddPanelToTopOfRoot("UI/SelectVillageConfirmPanel");
			VillageSelectorPaneSymbol component = gameUiPanel.GetComponent<VillageSelectorPaneSymbol>();
			component.PopulateFromPlayerState(playerState);
			component.SetLoginBy(loginBy);
			component.isConfirmDialog = true;
			BasicDialog dialog = gameUiPanel.GetComponent<BasicDialog>();
			// The handler captures this entry, so the choice goes to this entry's
			// onSelectionConfirmed with this entry's login type, not to the copy's.
			dialog.okButton.OnClick += delegate
			{
				onSelectionConfirmed(loginBy);
			};
			dialog.cancelButton.OnClick += dialog.Close;
		}
	}
}
