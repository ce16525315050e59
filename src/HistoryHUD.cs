/*
 * Panel for the history screen, loaded from the battle log prefab. It shows an unclaimed-reward
 * count on its rewards tab and fills the rewards list. Close is handed to every reward row, so a
 * row that expires or is claimed destroys the whole panel.
 */
using UnityEngine;

public class HistoryHUD : GameUiPanel
{
	public HistoryContestRewardHUD RewardsContent;
    public SimpleButtonSymbol RewardsTab;

	public static void AddToRootUI(string tabName = null)
	{
		// The panel is queued rather than shown at once. The optional tab name is applied to the
		// queued panel's TabPanel right away.
		var panel = RootUI.QueuePanelOnRoot("UI/BattleLogPanel");

        if(!string.IsNullOrEmpty(tabName))
        {
            var tabPanel = panel.GetComponent<TabPanel>();
            tabPanel.GoToTabByName(tabName);
        }
	}

	public void OnFullyShown()
	{
		GameManager.instance.navigation.SetContext(com.torvinex.panda.proto.StateContext.History); 
	}

    public void Start()
    {
        if(RewardsTab)
        {
            int numRewards = GameManager.instance.profile.GetValidUnclaimedRewards();
            // The badge is set only for a positive count; a count of zero leaves the tab
            // unchanged.
            if(numRewards > 0)
                RewardsTab.SetRooster(numRewards + "");
        }

        if(RewardsContent)
        {
            RewardsContent.PopulateTable(Close);
        }
    }

	public void Close()
	{
		Destroy(gameObject);
	}
}
