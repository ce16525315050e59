/*
 * Runs a clan name search and lists the results in a grid. SearchClicked ignores empty terms,
 * repeats of lastSearch and clicks while a request is in flight. It then clears the grid, shows
 * the spinner and sends ClanSearchCommand. Either onGetClans or onGetClansFail hides the spinner
 * and clears searchActive. Each result becomes a ClanInfoItem row. close calls OnClose before the
 * area destroys itself.
 */
using System;
using UnityEngine;
using com.torvinex.panda.proto;
using System.Collections.Generic;

public class SearchClansArea : MonoBehaviour
{	
	public Action OnClose;
	
	public UILabel inputLabel;
	public UILabel searchTermLabel;
	public GameObject searchPanel; 			// Holds the content that gets clear when we search
	public UIGrid grid; 					// Contains the results of the latest search
	public SuggestedClansArea SuggestedClans;
	public LoadingSymbol loadingSpinner;	// Loading spinner shown when searching
	
	private bool searchActive;				// Prevents duplicated search calls               
	/// <summary>
	/// Taken from the input label in Start, so the label's starting text cannot be searched until
	/// it is changed.
	/// </summary>
	private string lastSearch;              // The latest search term used
	
	// Called when the component instantiated.	
	void Start()
	{
        UIUtils.SetActiveIfExists(searchPanel, false);
		
		if (SuggestedClans)
		{
			// The embedded suggestions are limited to two rows.
			SuggestedClans.SetMaxCount(2);
			SuggestedClans.Load();
		}

		this.lastSearch = inputLabel.text;
	}
	
	public static void AddToRootUI()
	{
		// When the check returns true, the panel is not opened.
		if(FeatureEnabledRequirment.CheckAndShowDialog(Features.CLANS_APP))
		{
			return;
		}

		RootUI.AddPanelToTopOfRoot("UI/ClanSearchPanel");
	}

	void close()
	{
		// Invoked before destruction so that owners such as FindClanPanel3 close too.
		if (OnClose != null)
		{
			OnClose();
		}
		
		Destroy(this.gameObject);
	}
	
	// Called when the panel is closed.
	public void Close()
	{
		close();
	}

	public void Back()
	{
		close();
	}

	// Called when the form is being submitted.
	void SearchClicked()
	{
		
		// All three conditions must hold: a non-empty term, no request in flight, and a term
		// different from the last one.
		if (string.IsNullOrEmpty(this.inputLabel.text) == false
			&& searchActive == false
			&& this.inputLabel.text != this.lastSearch){
            // Results stay hidden until a response arrives.
            UIUtils.SetActiveIfExists(this.searchPanel, false);
			if (searchTermLabel)
			{
				searchTermLabel.text = Lang.GetString("SearchResultsFor", new Dictionary<string, string>{{"searchTerm", inputLabel.text}});
			}
			this.lastSearch = inputLabel.text;
			searchActive = true;
			Logger.DebugCh("ClanJoin", "search clicked " + this.inputLabel.text);
			Clear();
			
			if (loadingSpinner)
			{
				loadingSpinner.gameObject.SetActive(true);
			}
			
			ClanSearchCommand search = new ClanSearchCommand(this.inputLabel.text);
			
			search.onSuccess = new RpcCommand.onSuccessDelegate(onGetClans);
			search.onError = new RpcCommand.onErrorDelegate(onGetClansFail);
			
			search.execute();

			ClanSearchAnalyticsUtils.SearchedForClan(this.inputLabel.text);
		}
	}

	void ClickedClan(Clan clan)
	{
		ClanDetails panel = ClanDetails.AddToRootUIWithClan(clan, ClanJoinType.Search);
		// The detail panel receives the same callback, and close below also invokes it right away.
		panel.onClosed = OnClose;
		this.close();
	}
	
	private void onGetClans(BaseResp response)
	{
		// The response can arrive after this area is destroyed; Unity's bool conversion skips that
		// case.
		if(this)
		{
			if (loadingSpinner)
			{
				loadingSpinner.gameObject.SetActive(false);
			}
			
            UIUtils.SetActiveIfExists(this.searchPanel, true);
			
			RespSearchClan respClans = response.respSearchClan;
			
			List<ClanTO> clans = respClans.clans;
			
			Logger.DebugCh("ClanJoin", "Get " + clans.Count + " clans");
			
			foreach(ClanTO to in clans)
			{
				// Reuses an existing Clan object for the returned data when the handler has one.
				Clan clan = ClanHandler.GetInstance().FindOrCreateClan(to);
				ShowClan(clan);
			}

			// Reposition the clams now we have results.
			this.grid.Reposition();
			
			searchActive = false;
		}
	}

	void Clear()
	{
		if (grid){
			// Children are collected first and destroyed afterwards, so the transform is not
			// changed while it is being iterated.
			List<GameObject> clansToDestroy = new List<GameObject>();
			foreach (Transform child in grid.transform) {
				clansToDestroy.Add(child.gameObject);
			}
			clansToDestroy.ForEach(NGUITools.Destroy);
		}
	}

	private void ShowClan(Clan clan)
	{
		if (grid)
		{
			ClanInfoItem newClanItem = ClanInfoItem.CreateForParent(grid.gameObject);
			newClanItem.SetClan(clan);
		}
	}

	private void onGetClansFail(BaseResp response){
		
		if (searchTermLabel)
		{
			searchTermLabel.text = "";
		}
		
		if (loadingSpinner)
		{
			loadingSpinner.gameObject.SetActive(false);
		}
		
		Logger.ErrorCh("ClanJoin", response.status, "Search Clan Fail: " + response.errorMessage);
		
		searchActive = false;
	}
	
	void OnEnable()
	{
	}
	
	public void SetActive()
	{
		//Called when its tab becomes the active tab
		if (grid)
		{
			grid.Reposition();
		}
	}
}
