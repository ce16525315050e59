/*
 * Shows one of two clan lists at a time, switched by two tab buttons, and destroys itself when
 * either list asks to close or when the search button opens the search panel instead. Awake hides
 * both areas and wires their close callbacks, then Start shows the suggested list.
 */
using System.Collections.Generic;
using UnityEngine;

public class FindClanPanel : GameUiPanel 
{
	public DialogPaneSymbol dialogPane;

	public FriendClansArea friendClansArea;
	public SuggestedClansArea suggestedClansArea;

	public List<SimpleButtonSymbol> Tabs;

	void Awake()
	{
		UIUtils.SetActiveIfExists(friendClansArea, false);
		UIUtils.SetActiveIfExists(suggestedClansArea, false);

		// Both areas must be assigned, since these lines use them without the null tolerance that
		// SetActiveIfExists gives.
		suggestedClansArea.OnClose = Close;
		friendClansArea.OnClose = Close;
	}

    void Start()
	{
		GotoSuggestedClans();
    }

	public void GotoSuggestedClans()
	{
		// The tab for the list on screen is disabled, so Tabs[0] stands for suggested clans and
		// Tabs[1] for friend clans, and Tabs needs at least two entries.
		Tabs[0].SetEnabled(false);
		Tabs[1].SetEnabled(true);

		UIUtils.SetActiveIfExists(suggestedClansArea, true);
		if (suggestedClansArea) suggestedClansArea.SetActive();

		UIUtils.SetActiveIfExists(friendClansArea, false);
	}

	public void GotoFriendClans()
	{
		Tabs[0].SetEnabled(true);
		Tabs[1].SetEnabled(false);

		UIUtils.SetActiveIfExists(suggestedClansArea, false);

		UIUtils.SetActiveIfExists(friendClansArea, true);
		if (friendClansArea) friendClansArea.SetActive();
	}

	public void SearchClanClicked()
	{
		SearchClanPanel.AddToRootUI();
		Close();
	}

	public void Close()
	{
		// The check skips Destroy when the Unity object is already destroyed, for example when a
		// Close call arrives after the panel is gone.
		if (this) Destroy(gameObject);
	}

	public static FindClanPanel AddToRootUI()
	{
		var uiGO = RootUI.AddPanelToTopOfRoot("UI/FindClanPanel").gameObject;
		var component = uiGO.GetComponent<FindClanPanel>();
		return component;
	}
}
