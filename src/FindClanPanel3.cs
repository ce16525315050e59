/*
 * Three-tab clan finder. Each Goto method disables its own tab button, enables the other two, and
 * shows only its matching area. The friends tab hides both areas. Both areas get Close as their
 * OnClose, so finishing in either one closes the whole panel.
 */
using UnityEngine;

public class FindClanPanel3 : GameUiPanel
{
	public DialogPaneSymbol dialogPane;
	public SuggestedClansArea suggestedClansArea;
	public SearchClansArea searchClansArea;
	public SimpleButtonSymbol friendsTabButton;
	public SimpleButtonSymbol suggestedClansTabButton;
	public SimpleButtonSymbol searchTabButton;
	
	private void Awake() {
        UIUtils.SetActiveIfExists(suggestedClansArea, false);
        UIUtils.SetActiveIfExists(searchClansArea, false);
		// Areas call this when they close, so the finder goes with them.
		suggestedClansArea.OnClose = this.Close;
		searchClansArea.OnClose = this.Close;
	}
	
	private void Start()
	{
		// The suggested tab is the default tab.
		GotoSuggestedClans();
	}
	
	public void GotoSuggestedClans()
	{
		this.suggestedClansTabButton.SetEnabled(false);
		this.searchTabButton.SetEnabled(true);
		this.friendsTabButton.SetEnabled(true);
        UIUtils.SetActiveIfExists(searchClansArea, false);
        UIUtils.SetActiveIfExists(suggestedClansArea, true);
		if (suggestedClansArea)
		{
			suggestedClansArea.SetActive();
		}
	}
	
	public void GotoFriendClans()
	{
		this.suggestedClansTabButton.SetEnabled(true);
		this.searchTabButton.SetEnabled(true);
		this.friendsTabButton.SetEnabled(false);
        UIUtils.SetActiveIfExists(suggestedClansArea, false);
        UIUtils.SetActiveIfExists(searchClansArea, false);
	}
	
	public void GotoSearchClans()
	{
		this.suggestedClansTabButton.SetEnabled(true);
		this.searchTabButton.SetEnabled(false);
		this.friendsTabButton.SetEnabled(true);
		UIUtils.SetActiveIfExists(suggestedClansArea, false);
        UIUtils.SetActiveIfExists(searchClansArea, true);
		if (searchClansArea)
		{
			searchClansArea.SetActive();
		}
	}
	
	public void Close()
	{
		// Unity's overloaded comparison makes this false once the component is destroyed, so a
		// repeated call does nothing.
		if(this != null) {
			Destroy(this.gameObject);
		}
	}
	
	public static FindClanPanel3 AddToRootUI()
	{
		GameObject panel = RootUI.AddPanelToTopOfRoot("UI/FindClanPanel3").gameObject;
		FindClanPanel3 page = panel.GetComponent<FindClanPanel3>();
		return page;
	}
}
