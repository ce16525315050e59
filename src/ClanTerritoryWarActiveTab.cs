/*
 * Shows the territory war leaderboard. Start subscribes to the shared TerritoryState's OnChanged
 * event, and that handler only sets a dirty flag. Update then calls Redraw once per frame while
 * the flag is set, so several changes in one frame cost one redraw. Redraw ranks the clan war
 * rivals by territory points and fills the fixed pool of LeaderboardItems, hiding the unused ones.
 * Which object group is shown, and how tall the scroll area is, both depend on whether no
 * TerritoryMap is current and the profile is in an eligible clan war.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ClanTerritoryWarActiveTab : ClanWarActiveTabContent
{
	public UILabel										TerritoriesLeftLbl;
	public List<TerritorySideBarClanSymbol>				LeaderboardItems;

	public GameObject									ShownInCanvas;
	public GameObject									ShownInTerritoryMap;

	public UITable										Table;
	public UIDraggablePanel								draggablePanel;
	public UIDragPanelContents							dragArea;
	public UIPanel										topMarker;
	public UIPanel										bottomMarker;
	
	/// <summary>
	/// Starts true, and Redraw clears it only after passing its null check, so while TerritoryData
	/// is null Update retries the redraw every frame.
	/// </summary>
	private bool invalidated = true;

	public ClanTerritoryWarActiveTab()
		: base()
	{

	}

    public void Start()
	{
		if (TerritoryData != null)
		{
			TerritoryData.OnChanged += HandleOnChanged;
		}

		// if not in map... we are in the territory war canvas thingy!...
		bool isInCanvas = TerritoryMap.Current == null && GameManager.instance.profile != null && GameManager.instance.profile.IsInEligibleClanWar;

		UIUtils.SetActiveIfExists(ShownInCanvas, isInCanvas);
		UIUtils.SetActiveIfExists(ShownInTerritoryMap, !isInCanvas);
		Redraw();

		// Reposition grid.
		if (Table)
        {
			Table.Reposition();
		}
	}

	void HandleOnChanged(TerritoryNode changedNode)
	{
		invalidated = true;
	}

	protected override void Update()
	{
		base.Update();

		if (invalidated)
		{
			Redraw();
		}
	}

	private void Redraw()
	{
		if (TerritoryData == null)
		{
			return;
		}
		invalidated = false;

		var clanWar = GameManager.instance.profile.GetClan().ClanWar;

		if (TerritoriesLeftLbl)
		{
			var totalTaken = TerritoryData.CalculateTotalTerritoryPointsInMap();
			var takenTaken = TerritoryData.CalculateTerritoryPointsTakenInMap();
			TerritoriesLeftLbl.text = Lang.GetString("TW_territoriesTaken", new Dictionary<string, string>() { { "taken", "" + takenTaken }, { "total", "" + totalTaken } });
		}
		
		// clanDivergence starts as the points nobody holds and later gains the leading rival's
		// points. For example, 40 unheld points plus a leader with 25 gives 65, and every item
		// receives this same value.
		int clanDivergence = TerritoryData.CalculateTerritoryPointsNotTakenInMap();

		var exceededTerritories = new List<com.torvinex.panda.proto.ClanWarRivalTO>();
		if (clanWar != null && clanWar.Rivals != null)
		{
			exceededTerritories.AddRange(clanWar.Rivals);
		}
		// Orders rivals by territory points, highest first. On equal points the rival with the
		// smaller lastPointsUpdateTime comes first.
		exceededTerritories.Sort(delegate(com.torvinex.panda.proto.ClanWarRivalTO p1, com.torvinex.panda.proto.ClanWarRivalTO p2)
		{
			var res = TerritoryData.CalculateTerritoryPointsForClanId(p2.clanId).CompareTo(TerritoryData.CalculateTerritoryPointsForClanId(p1.clanId));
			if (res == 0)
			{
				res = p1.lastPointsUpdateTime.CompareTo(p2.lastPointsUpdateTime);
			}
			return res;
		});

		// Holds our clan's startTrophies if it appears among the rivals, otherwise 0, and is
		// passed unchanged to every item.
		int startTrophyMod = 0;
		if (exceededTerritories != null)
        {
			foreach (var clan in exceededTerritories)
			{
				if (clan.clanId == GameManager.instance.profile.GetClanId())
				{
					startTrophyMod = clan.startTrophies;
				}
			}
		}

		// this is so that the territory page's visualization respects to our most well performing rival	
		if (exceededTerritories != null && exceededTerritories.Count > 0)
		{
			clanDivergence += TerritoryData.CalculateTerritoryPointsForClanId(exceededTerritories[0].clanId);
		}

		// Item i shows the rival at rank i together with its index, and items beyond the rival
		// count are hidden.
		for (int i = 0; i < LeaderboardItems.Count; i++)
		{
			if (exceededTerritories.Count > i)
			{
				var rival = exceededTerritories[i];
				LeaderboardItems[i].gameObject.SetActive(true);
				int clanScore = TerritoryData.CalculateTerritoryPointsForClanId(rival.clanId);
				LeaderboardItems[i].SetRival(TerritoryData, rival, clanScore, clanDivergence, i, startTrophyMod);
			}
			else
			{
				LeaderboardItems[i].gameObject.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// Starts the scene transition only when no territory map is already current.
	/// </summary>
	public void OnMapClicked()
	{
		if (TerritoryData != null && TerritoryMap.Current == null)
		{
			SceneTranistion.StartTransition(SceneDestination.TileWorldToTerritoryMap);
		}
	}

	public void OnInfoClicked()
	{
        GameManager.instance.Triggers.ShowPrompt("territoryWarsSlide");
	}

	void OnDestroy()
	{
		if (TerritoryData != null)
		{
			TerritoryData.OnChanged -= HandleOnChanged;
		}
	}

	/// <summary>
	/// Read from the profile on every access, so each use sees the profile's TerritoryState at that
	/// moment.
	/// </summary>
	public static TerritoryState TerritoryData { get
	{
		return GameManager.instance.profile.TerritoryState;
	} }

	public override void SetHeight(int height)
	{
		// These are fixed header and footer heights, and the footer only applies in the canvas
		// view. For height 600 in the canvas, scrollHeight is 600-106-72 = 422 and panelCenter is
		// 106+211 = 317, so the clip centre sits at y = -317. Outside the canvas there is no
		// footer, so scrollHeight is 494 and the centre is -353.
		int topHeight = 106;
		int bottomHeight = 72;

		// if not in map... we are in the territory war canvas thingy!...
		bool isInCanvas = TerritoryMap.Current == null && GameManager.instance.profile != null && GameManager.instance.profile.IsInEligibleClanWar;

		if (!isInCanvas)
			bottomHeight = 0;
		
		int scrollHeight = height - topHeight - bottomHeight;
		int panelCenter = topHeight + scrollHeight / 2;

		var clipRange = draggablePanel.panel.clipRange;
		clipRange.w = scrollHeight;
		clipRange.y = -panelCenter;
		draggablePanel.panel.clipRange = clipRange;

		// The drag collider takes the clip rectangle's centre and size, so dragging is caught over
		// the visible scroll window.
		var boxCollider = dragArea.gameObject.GetComponent<BoxCollider>();
		boxCollider.center = new Vector2(clipRange.x, clipRange.y);
		boxCollider.size = new Vector2(clipRange.z, clipRange.w);

		if (topMarker)
		{
			topMarker.transform.localPosition = new Vector3(0, 0, 0);
		}

		if (bottomMarker)
		{
			bottomMarker.transform.localPosition = new Vector3(0, -height, 0);

		}
		
		// Called after the clip range changes so the content is repositioned against the new
		// window.
		draggablePanel.ResetPosition();
	}
}
