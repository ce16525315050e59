/*
 * Clan search popup. On start it hides the results area, loads up to two suggested clans and
 * records the input text as the last search, so an unchanged query is ignored. SearchClicked sends
 * a ClanSearchCommand only for a non-empty, changed query while no search is in flight, clearing
 * old results and showing the spinner; success fills the grid with one item per returned clan,
 * failure logs the error and re-enables searching. Every close path runs onClosed before
 * destroying the panel, and choosing a clan hands that callback on to the clan details panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class SearchClanPanel : GameUiPanel
{
	public System.Action onClosed;
	public UILabel inputLabel;
	public UILabel searchTermLabel;
	public GameObject searchPanel;
	public UIGrid grid;
	public SuggestedClansArea SuggestedClans;
	public LoadingSymbol loadingSpinner;

	/// <summary>
	/// Blocks overlapping requests; both response handlers clear it.
	/// </summary>
	private bool searchActive = false;
	private string lastSearch;

	void Start()
	{
		UIUtils.SetActiveIfExists(searchPanel, false);

		if(SuggestedClans)
		{
			SuggestedClans.SetMaxCount(2);
			SuggestedClans.Load();
		}

		lastSearch = inputLabel.text;
	}

	public static void AddToRootUI()
	{
		// A true result stops the panel from opening.
		if(FeatureEnabledRequirment.CheckAndShowDialog(com.torvinex.panda.proto.Features.SOCIAL_CLAN_SEARCH))
			return;

		RootUI.AddPanelToTopOfRoot("UI/ClanSearchPanel");
	}


	private void close()
	{
		if(onClosed != null) 
			onClosed();

		Destroy(gameObject);
	}

	public void Close()
	{
		close();
	}

	public void Back() 
	{
		close();
	}

	void SearchClicked()
	{
		// Searching the same term twice in a row sends one request; the second click matches
		// lastSearch and is ignored.
		if(inputLabel.text != null && inputLabel.text.Length > 0 && !searchActive && inputLabel.text != lastSearch)
		{
			UIUtils.SetActiveIfExists(searchPanel, false);

			if(searchTermLabel)
				searchTermLabel.text = Lang.GetString("SearchResultsFor", new Dictionary<string, string>(){ { "searchTerm", inputLabel.text } } );

			lastSearch = inputLabel.text;
			searchActive = true;

			Logger.DebugCh("ClanJoin", "search clicked " + inputLabel.text);
	
			Clear();

			if(loadingSpinner)
				loadingSpinner.gameObject.SetActive(true);

			ClanSearchCommand cmd = new ClanSearchCommand(inputLabel.text);
			cmd.onSuccess = onGetClans;
			cmd.onError = onGetClansFail;
			cmd.execute();

			ClanSearchAnalyticsUtils.SearchedForClan(inputLabel.text);
		}
	}

	private void ClickedClan(Clan clan)
	{
		ClanDetails details = ClanDetails.AddToRootUIWithClan(clan, ClanJoinType.Search);
		// Passed on before close(), which also invokes the callback right away.
		details.onClosed = onClosed;

		close();
	}

	private void onGetClans(com.torvinex.panda.proto.BaseResp response)
	{

		if(this) // If 'this' no longer exists (meaning this window is already closed) ignore 
		{
			if(loadingSpinner)
				loadingSpinner.gameObject.SetActive(false);

			UIUtils.SetActiveIfExists(searchPanel, true);

			com.torvinex.panda.proto.RespSearchClan respSearch = response.respSearchClan;
			List<com.torvinex.panda.proto.ClanTO> getClans = respSearch.clans;
			
			Logger.DebugCh("ClanJoin", "Get " + getClans.Count + " clans");
			foreach( com.torvinex.panda.proto.ClanTO clanTO in getClans)
			{
				// Goes through the clan handler so each response entry maps to a Clan object
				// before display.
				Clan clan = ClanHandler.GetInstance().FindOrCreateClan(clanTO);
				ShowClan(clan);
			}

			// Repositions once after all items have been added.
			grid.Reposition();

			searchActive = false;
		}

	}

	private void Clear()
	{
		if(grid)
		{
			List<GameObject> list = new List<GameObject>();
			// Children are collected first so destroying them does not disturb the transform
			// enumeration.
			foreach(Transform child in grid.transform)
			{
				list.Add(child.gameObject);
			}
			list.ForEach(NGUITools.Destroy);
		}
	}

	void ShowClan(Clan clan)
	{
		if(grid)
		{
			ClanInfoItem item = ClanInfoItem.CreateForParent(grid.gameObject);
			item.SetClan(clan);
		}
	}

	private void onGetClansFail(com.torvinex.panda.proto.BaseResp response)
	{
		// On failure the results area stays hidden, and lastSearch keeps the failed term, so
		// retrying the same text is ignored.
		if(loadingSpinner)
			loadingSpinner.gameObject.SetActive(false);

		Logger.ErrorCh("ClanJoin", response.status, "Search Clan Fail: " + response.errorMessage);
		
		searchActive = false;
	}

	private void OnEnable()
	{

	}

}
