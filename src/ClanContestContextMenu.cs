/*
 * Keeps at most one contest context menu in the UI root. AddToRootUI closes any previous menu,
 * creates the prefab at the given screen point with z set to 0, and stores the clan and contest.
 * The menu closes itself when any panel is shown or when an action runs.
 */
using UnityEngine;

public class ClanContestContextMenu : GameUiPanel 
{
	private static ClanContestContextMenu instance;

	public Clan clan;
	public ContestHelper contest;
	
	public void Start()
	{
		RootUI.OnPanelShown += OnPanelShown;
		if (clan == null)
		{
			Close();
		}
	}
	
	private void OnPanelShown(GameUiPanel panel) 
	{
		// Unity's bool check on this is false once the object is destroyed, so an event that
		// arrives late does nothing.
		if (this)
		{
			Close();
		}
	}
	
	private void Close()
    {
		Destroy(gameObject);
		instance = null;
    }

	public void ViewContribution()
	{
		WarContributionLeaderboardPanel.Show(clan);
		Close();
	}
	
	public void ViewInfo()
	{
		NewsFeedHandler.GetInstance().ShowNewsFeedPanelWithRefId(contest.template.newsFeedRef);
		Close();
	}
	
	private void ViewLeaderboard()
	{
		LeaderboardPanel.Show(null, LeaderboardPanel.GetLastContestTabType());
		Close();
	}
	
	public static void RemoveInstance()
	{
		if (instance != null)
		{
			instance.Close();
			instance = null;
		}
    }
	
	public static ClanContestContextMenu AddToRootUI(Vector3 screenPosition, Clan clan, ContestHelper contest)
    {
		if (instance != null)
		{
			instance.Close();
		}

		var def = RootUI.AddGameObjectToRoot("UI/sidebar/ClanContestContextInfo").gameObject;
		
		screenPosition.z = 0;
		Vector3 menuPos = screenPosition;
        def.transform.position = menuPos;
		
		instance = def.GetComponent<ClanContestContextMenu>();
		instance.clan = clan;
		instance.contest = contest;
		return instance;
	}
}
