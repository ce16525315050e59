/*
 * Shows one clan's profile: header labels, war statistics, flag, and a member list ranked by
 * honour points. AddToRootUIWithClan creates the panel and sets the clan and join type before
 * Unity calls Start. Start either shows a spinner and loads details asynchronously, or refreshes
 * at once when members are already present. The join/leave and settings/report buttons change role
 * depending on whether the player's profile clan id matches this clan. Closing runs onClosed and
 * destroys the panel, and OnDestroy cancels any pending detail load.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

public class ClanDetails : GameUiPanel
{
	public GameObject clanTable;

	public GameObject sampleItem;

	private GameObject itemPrefab;

	public Action onClosed;

	public Action OnJoined;

	private Clan clan;

	public UILabel heading;

	public UILabel clanLevel;

	public UILabel clanDescription;

	public UILabel numMembers;

	public UILabel clanHonor;

	public UILabel openCloseLabel;

	public UILabel WarWinsLabel;

	public UILabel WarStreaksLabel;

	public SimpleButtonSymbol joinLeaveButton;

	public SimpleButtonSymbol settingsOrReportButton;

	public ClanFlagSymbol ClanFlag;

	private ClanJoinType joinType;

	public GameObject loadingSpinner;

	/// <summary>
	/// Cached so Update relabels the buttons only once, when the player becomes a member; nothing
	/// shown sets it back to false.
	/// </summary>
	private bool playerIsMember;

	private DateTime flagPressTime;

	private void Awake()
	{
		if (clanLevel != null)
		{
			clanLevel.text = string.Empty;
		}
		if (numMembers != null)
		{
			numMembers.text = string.Empty;
		}
	}

	private void Start()
	{
		ClanSearchAnalyticsUtils.ViewedClanProfile(clan.GetId());
		if (sampleItem != null)
		{
			UnityEngine.Object.Destroy(sampleItem);
		}
		itemPrefab = (Resources.Load("UI/ClanDetailsItem") as GameObject);
		if (clan == null)
		{
			clan = GetClan.GenerateFakeClan();
		}
		playerIsMember = IsViewingMyClan();
		UpdateButtons();
		joinLeaveButton.OnSymbolUpdated();
		settingsOrReportButton.OnSymbolUpdated();
		UIUtils.SetActiveIfExists(loadingSpinner, true);
		// An empty member list is treated as "details not loaded yet"; OnFetchClanSuccess later
		// hides the spinner and refreshes.
		if (clan.GetMembers().Count == 0)
		{
			clan.LoadDetails(OnFetchClanSuccess);
		}
		else
		{
			Refresh();
			UIUtils.SetActiveIfExists(loadingSpinner, false);
		}
	}

	private void Update()
	{
		if (!playerIsMember && IsViewingMyClan())
		{
			playerIsMember = true;
			UpdateButtons();
		}
	}

	private void UpdateButtons()
	{
		if (playerIsMember)
		{
			joinLeaveButton.SetText(Lang.GetString("CDLeave", null, true), false);
			settingsOrReportButton.SetText(Lang.GetString("CDSettings", null, true), false);
			// Settings stays usable for any role other than plain MEMBER, or for every member when
			// the feature flag is on.
			bool flag = GameManager.instance.profile.GetClanRole() != ClanRoleTO.MEMBER || GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.AllianceSettingsShownToAllMembers);
			settingsOrReportButton.SetEnabled(flag);
		}
		else
		{
			// The enabled state of the second button is left untouched in this branch.
			joinLeaveButton.SetText(Lang.GetString("CDJoin", null, true), false);
			settingsOrReportButton.SetText(Lang.GetString("REPORT", null, true), false);
		}
	}

	private void OnEnable()
	{
		// Lays the rows out again whenever the panel is re-enabled.
		UIGrid component = clanTable.GetComponent<UIGrid> ();
		component.Reposition();
	}

	private bool IsViewingMyClan()
	{
		return clan != null && GameManager.instance.profile.GetClanId() == clan.clanId;
	}

	public void Refresh()
	{
		if (clan == null)
		{
			return;
		}
		clanLevel.text = (string.Empty + clan.Level);
		clanHonor.text = (string.Empty + clan.GetClanHonourPoints());
		heading.text = clan.GetName();
		clanDescription.text = clan.ClanSettings.clanDescription;
		openCloseLabel.text = clan.GetClanTypeLocalised();
		if (WarWinsLabel)
		{
			WarWinsLabel.text = Clan.GetWarWinTotalString(clan.WarsWon, clan.WarsFought);
		}
		if (WarStreaksLabel)
		{
			WarStreaksLabel.text = Clan.GetWarStreakString(clan.WarStreak, clan.WarBestStreak);
		}
		if (numMembers != null)
		{
			numMembers.text = clan.GetMembers().Count + " / " + GetMaxMembersPerClan();
		}
		if (ClanFlag)
		{
			ClanFlag.SetClan(clan);
		}
		List<GameObject> list = new List<GameObject>();
		clanDescription.text = clan.ClanSettings.clanDescription;
		if (clanTable != null)
		{
			// Existing rows are gathered into a list first and only then destroyed, so the
			// transform's children are not destroyed while it is being enumerated.
			foreach (Transform item in clanTable.transform)
			{
				list.Add(item.gameObject);
			}
			list.ForEach(delegate(GameObject child)
			{
				UnityEngine.Object.Destroy(child);
			});
			List<ClanMember> list2 = new List<ClanMember>(clan.GetMembers());
			// The negated comparison sorts by honour in descending order, so members with 300, 120
			// and 50 points get ranks 1, 2 and 3.
			list2.Sort((ClanMember a, ClanMember b) => -a.honourPoints.CompareTo(b.honourPoints));
			int num = 1;
			foreach (ClanMember item2 in list2)
			{
				if (clanTable != null && itemPrefab != null)
				{
					GameObject gameObject = NGUITools.AddChild(clanTable, itemPrefab);
					ClanDetailsMemberItem component = gameObject.GetComponent<ClanDetailsMemberItem>();
					component.Populate(num, item2, clan, memberDetailActionCallback);
					component.SetListIndex(num);
					// The rank only advances when a row is actually created, so the shown ranks
					// stay contiguous.
					num++;
				}
			}
			UIGrid component2 = clanTable.GetComponent<UIGrid>();
			component2.sorted = true;
			component2.Reposition();
		}
	}

	private void memberDetailActionCallback(ClanMemberContextAction actionTaken, ClanMember member)
	{
		// Only promote, demote and kick change the list or the roles shown, so only these rebuild
		// it.
		if (actionTaken == ClanMemberContextAction.Promote || actionTaken == ClanMemberContextAction.Demote || actionTaken == ClanMemberContextAction.Kick)
		{
			Refresh();
		}
	}

	private int GetMaxMembersPerClan()
	{
		return GameManager.instance.gameConfig.globalSettings.maxMembersPerClan;
	}

	private int GetMaxEldersPerClan()
	{
		return GameManager.instance.gameConfig.globalSettings.maxEldersPerClan;
	}

	public void SetClanDetal(Clan newclan)
	{
		clan = newclan;
		Refresh();
	}

	public void OnFetchClanSuccess(Clan updatedClan)
	{
		// Unity's bool conversion is false once the panel is destroyed, so a load finishing after
		// close does nothing.
		if (this)
		{
			UIUtils.SetActiveIfExists(loadingSpinner, false);
			SetClanDetal(updatedClan);
		}
	}

	public static ClanDetails AddToRootUIWithClan(Clan clan, ClanJoinType type)
	{
		GameObject gameObject = RootUI.AddPanelToTopOfRoot("UI/ClanDetailsPanel", null).gameObject;
		ClanDetails component = gameObject.GetComponent<ClanDetails>();
		// Set directly after instantiation so the fields are in place before Start reads them.
		component.clan = clan;
		component.joinType = type;
		return component;
	}

	private void Close()
	{
		close();
	}

	private void close()
	{
		if (onClosed != null)
		{
			onClosed();
		}
		if ((bool)this)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}

	private void OnDestroy()
	{
		if (clan != null)
		{
			// Detaches this panel from a load that may still be in flight.
			clan.CancelLoadDetailCallback(OnFetchClanSuccess);
		}
		ClanMemberContextMenu.RemoveInstance();
	}

	private void joinClicked()
	{
		if (IsViewingMyClan())
		{
			// The dialog closes the panel whether or not the player confirms; LeaveClan runs only
			// on yes.
			BasicDialog.Show(Lang.GetString("LeaveClan", null, true), Lang.GetString("JoinClanYesButton", null, true), Lang.GetString("JoinClanNoButton", null, true), delegate(bool ok)
			{
				if (ok)
				{
					ClanHandler.GetInstance().LeaveClan(clan.GetId());
				}
				close();
			}, true);
		}
		else
		{
			// The handler calls OnJoinConfirm after confirmation, which raises OnJoined and then
			// closes the panel.
			ClanHandler.GetInstance().RequestJoinClanWithConfirmation(clan, OnJoinConfirm, joinType);
		}
	}

	private void OnJoinConfirm()
	{
		if (OnJoined != null)
		{
			OnJoined();
		}
		close();
	}

	private void OnBackClicked()
	{
		close();
	}

	public void OnReportClicked()
	{
		// One button serves two roles: clan settings for the player's own clan, and a report
		// screen for any other clan.
		if (IsViewingMyClan())
		{
			ClanSettingsPanel.Show(clan);
		}
		else
		{
			ReportScreen.Show(clan.clanId, clan.GetName(), true, -1L);
		}
	}

	public void OnFlagPressed()
	{
		flagPressTime = DateTime.Now;
	}

	public void OnFlagReleased()
	{
		// Press and release times give the hold length; a hold of 2 to 5 seconds inclusive (for
		// example 3.2) passes, while 1.5 or 6 does not.
		double totalSeconds = (DateTime.Now - flagPressTime).TotalSeconds;
		// Reset so a release without a fresh press measures a huge interval and falls outside the
		// 5-second limit.
		flagPressTime = DateTime.MinValue;
		// The export also needs the player's own clan, an advanced-user profile and the reporter
		// feature flag; the clan then goes to the clipboard as tab-separated data and to email as
		// CSV.
		if (totalSeconds >= 2.0 && totalSeconds <= 5.0 && IsViewingMyClan() && GameManager.instance.profile.IsAdvancedUser && GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.AllianceDataReporter))
		{
			ClanReporter.CopyClipboard(clan, ClanReporter.Format.Tab);
			ClanReporter.Email(clan, ClanReporter.Format.CSV);
		}
	}
}
