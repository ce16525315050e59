/*
 * Drives a tabbed dialog for creating an alliance or editing an existing one. Show or Start picks
 * the clan and the creation mode, and SetClan copies the clan's settings into a separate
 * workingSettings object so that edits stay off the clan until Save. Each tab switch loads a
 * content prefab into TabContentHolder. Before the previous tab's content is destroyed, it is
 * asked through SendMessage to write its fields into workingSettings. Save then either creates a
 * new clan or sends the edited settings, and the panel destroys itself.
 */
using System.Collections.Generic;
using UnityEngine;

public class ClanSettingsPanel : GameUiPanel
{
	private Clan clan;
	private bool isClanCreation;
	/// <summary>
	/// Edited copy of the clan's settings. Tab pages write into it and Save sends it, so
	/// clan.ClanSettings stays untouched until the update command runs.
	/// </summary>
	private AllianceSettings workingSettings;
	
	public List<SimpleButtonSymbol> tabs;
	public GameObject TabContentHolder;
	public DialogPaneSymbol Dialog;
	public SimpleButtonSymbol SaveButton;
	public SimpleButtonSymbol LeaveButton;
	public GameObject EditingGo;
	public GameObject CreatingGo;
	
	/// <summary>
	/// The pressed tab and its instantiated content; SetActiveTab replaces both on every switch.
	/// </summary>
	private SimpleButtonSymbol activeTab;
	private GameObject activeTabContent;
	
	void Awake()
	{
		// Both mode markers start hidden, and each Goto tab method later shows the one matching
		// isClanCreation.
		UIUtils.SetActiveIfExists(EditingGo, false);
		UIUtils.SetActiveIfExists(CreatingGo, false);
	}
	
	void SetClan(Clan clan, bool isClanCreation)
	{
		this.clan = clan;
		this.isClanCreation = isClanCreation;
		// A new object on each call, so edits made for one clan cannot carry over to another.
		this.workingSettings = new AllianceSettings();
		
		if (clan.ClanSettings != null)
		{
			Clan.CopyClanSettings(clan.ClanSettings, workingSettings);
		}

		// The leave button appears only when the player edits their own clan; creation and viewing
		// another clan's settings both hide it.
		if (isClanCreation)
		{
			UIUtils.SetActiveIfExists(LeaveButton, false);
			Dialog.SetTitleText(Lang.GetString("CREATE AN ALLIANCE"));
		}
		else if (GameManager.instance.profile.GetClan() == clan)
		{
			UIUtils.SetActiveIfExists(LeaveButton, true);
			Dialog.SetTitleText(Lang.GetString("EditAllianceSettings"));
		}
		else
		{
			Dialog.SetTitleText(Lang.GetString("EditAllianceSettings"));
			UIUtils.SetActiveIfExists(LeaveButton, false);
		}
	}
	
	void Start()
	{
		// Show calls SetClan right after instantiation, before Unity runs Start, so a clan is
		// still null here only when the panel was opened without one, which means creation mode.
		if (clan == null)
		{
			isClanCreation = true;
			clan = new Clan();
			// A new clan defaults to the open type and a random flag before SetClan copies its
			// settings.
			clan.ClanSettings.clanType = com.torvinex.panda.proto.ClanTypeTO.CLAN_OPEN;
			clan.RandomizeClanFlag();
			
			SetClan(clan, true);
		}
	}
	
	public void OnFullyShown()
	{
		// Traced through the branches, the recruit tab (index 2) ends up enabled only when the
		// player is a leader or officer editing their own clan. Creation, another clan, or a lower
		// role all leave it disabled.
		bool Disabled = true;
		if ( isClanCreation || GameManager.instance.profile.GetClan() != clan )
		{
			Disabled = false;
		}
		else
		{
			com.torvinex.panda.proto.ClanRoleTO role = GameManager.instance.profile.GetClanRole();
			if (role != com.torvinex.panda.proto.ClanRoleTO.CLAN_LEADER && role != com.torvinex.panda.proto.ClanRoleTO.CLAN_OFFICER)
			{
				Disabled = false;
			}
		}
		
		tabs[2].SetEnabled( Disabled );
		
		// The general tab is always the first page shown.
		GotoGeneralTab();
	}
	
	public void GotoGeneralTab()
	{
		GameObject go = SetActiveTab(0, "UI/clan/ClanSettingsGeneral");
		ClanSettingsGeneral page = go.GetComponent<ClanSettingsGeneral>();
		page.SetClan(clan, workingSettings, isClanCreation);
		
		UIUtils.SetActiveIfExists(EditingGo, !isClanCreation);
		UIUtils.SetActiveIfExists(CreatingGo, isClanCreation);
		
		// The page's validation result decides whether saving is allowed on this tab.
		RefreshSaveButton(page.GetEditError());
	}
	
	public void GotoFlagTab()
	{
		GameObject go = SetActiveTab(1, "UI/clan/ClanSettingsFlag");
		ClanSettingsFlag page = go.GetComponent<ClanSettingsFlag>();
		page.SetClan(clan, workingSettings, isClanCreation);
		
		UIUtils.SetActiveIfExists(EditingGo, !isClanCreation);
		UIUtils.SetActiveIfExists(CreatingGo, isClanCreation);

		RefreshSaveButton(page.GetEditError());
	}
	
	public void GotoRecruitTab()
	{
		// Clicks on the disabled recruit tab are ignored.
		if ( !tabs[2].Enabled )
		{
			return;
		}
		
		GameObject go = SetActiveTab(2, "UI/clan/ClanSettingsRecruit");
		ClanSettingsRecruit page = go.GetComponent<ClanSettingsRecruit>();
		// The recruit page gets only the clan and not workingSettings, so its changes go through
		// its own command rather than through Save.
		page.SetClan(clan);
		
		UIUtils.SetActiveIfExists(EditingGo, false);
		UIUtils.SetActiveIfExists(CreatingGo, false);
	}
	
	/// <summary>
	/// A null error enables Save with the "CSSaveChangesButton" label. Any other string becomes the
	/// button text and Save is disabled.
	/// </summary>
	void RefreshSaveButton(string error)
	{
		if (error != null)
		{
			SaveButton.SetText(error, false);
			SaveButton.SetEnabled(false);
		}
		else
		{
			SaveButton.SetText("CSSaveChangesButton", true);
			SaveButton.SetEnabled(true);
		}
	}
	
	private GameObject SetActiveTab(int index, string contentRes)
	{
		// The outgoing page flushes its fields into workingSettings before it is destroyed;
		// without this, edits on one tab would be lost when switching to another.
		if (activeTabContent)
		{
			SaveToWorkingSettings();
			
			if (activeTabContent)
			{
				UIUtils.Destroy(activeTabContent);
			}
			
			activeTabContent = null;
		}
		
		if (activeTab)
		{
			// The previous tab becomes clickable again, and the new tab is shown pressed and
			// disabled so it cannot be reselected.
			activeTab.SetEnabled(true);
		}
		activeTab = tabs[index];
		activeTab.DisableUsingPressedState();
		
		// The prefab is loaded from Resources on every switch, parented under TabContentHolder and
		// placed at its origin.
		GameObject prefab = Resources.Load(contentRes) as GameObject;
		this.activeTabContent = NGUITools.AddChild(TabContentHolder, prefab);
		this.activeTabContent.transform.localPosition = Vector2.zero;
		this.activeTabContent.SetActive(true);
		
		return activeTabContent;
	}
	
	/// <summary>
	/// Pages that have no SaveState method are skipped without an error.
	/// </summary>
	void SaveToWorkingSettings()
	{
		//For this to work, the sub pages need to have a SaveState function on them
		this.activeTabContent.SendMessage("SaveState", SendMessageOptions.DontRequireReceiver);
	}
	
	public void LeaveClanClicked()
	{
		BasicDialog.Show(Lang.GetString("ClanLeaveConfirm"), Lang.GetString("Confirm"), Lang.GetString("Cancel"), delegate(bool ok){
			if (ok)
			{
				// Uses the profile's current clan, which is this clan because the leave button is
				// shown only in that case.
				ClanHandler.GetInstance().LeaveClan(GameManager.instance.profile.GetClan().GetId());
				this.Close();
			}
		},true);
	}
	
	public void SaveClicked()
	{
		if (Save())
		{
			Close();
		}
	}
	
	bool Save()
	{
		// The visible tab is flushed first so its last edits are included.
		SaveToWorkingSettings();
		
		if (isClanCreation)
		{
			// Creation proceeds only with a non-null name that passes StringMeetsLength with 2 and
			// 3. Otherwise it returns false and SaveClicked keeps the panel open.
			if (clan.clanName != null && CharUtil.StringMeetsLength(clan.clanName,2,3))
			{
				ClanHandler.GetInstance().AddClan(clan.clanName, workingSettings, null);
			}
			else
			{
				return false;
			}
		}
		else if (GameManager.instance.profile.GetClan() == clan)
		{
			// Computed before the update command runs, so the comparison uses the clan's message
			// from before the update. Only a changed message sends audit changes and adds a local
			// feed entry.
			bool updateMotd = (clan.ClanSettings.clanMotD != workingSettings.clanMotD);
			UpdateClanSettingsCommand cmd = new UpdateClanSettingsCommand(clan, workingSettings);
			cmd.execute();
			if (updateMotd)
			{
				GameManager.instance.SendCachedAuditChanges();
				FeedClanSettingsUpdated feedEntry = FeedClanSettingsUpdated.CreateLocalFake();
				GameManager.instance.FeedCollection.Add(feedEntry, false);
			}
		}
		
		// When editing another player's clan, nothing is sent but true is still returned, so the
		// panel closes.
		return true;
	}
	
	public void Close()
	{
		GameObject.Destroy(this.gameObject);
	}
	
	public static ClanSettingsPanel Show(Clan clan)
	{
		string panelResource = "UI/clan/ClanSettingsPanel";
		GameObject go = RootUI.AddPanelToTopOfRoot(panelResource).gameObject;
		ClanSettingsPanel page = go.GetComponent<ClanSettingsPanel>();
		
		if (clan != null)
		{
			page.SetClan(clan, false);
		}
		
		return page;
	}
}
