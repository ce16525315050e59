/*
 * Fills the sidebar tab for a contest in progress. Each refresh fetches the active enrollment,
 * writes the remaining time and the clan's current score, and rebuilds the reward tier list. The
 * tiers come from the template's rewards sorted from highest to lowest threshold: one reused
 * sidebar item per tier plus a trailing blank item. Update keeps the time label ticking every
 * frame, but only after DoRefresh has set activeContest. SetHeightDiff resizes the scrolling
 * area's clip region and drag collider to the space given.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;
using UnityEngine;

// This tab is shown when a contest is currently ACTIVE.
public class AllianceContestActiveTab : AllianceContestSubTab
{
	public UnityEngine.GameObject ContextPosition;

	public UnityEngine.GameObject table;
	public UIDraggablePanel draggablePanel;
	public UIDragPanelContents dragArea;

	/// <summary>
	/// Cached in Awake; PopulateRewards calls Reposition on it without a null check, so table must
	/// be assigned in the scene.
	/// </summary>
	private UITable tableComp;

	public UILabel TimeLabel;
	public UILabel ScoreLabel;
	public UIImageWithPathSymbol HeaderImage;
	public UILabel ExplainLabel;

	/// <summary>
	/// Persists across refreshes so sidebar items are reused; after PopulateRewards it holds one
	/// item per reward tier plus the trailing blank item.
	/// </summary>
	private List<ContestRewardSidebarItem> rewardItems;
	private System.Action onRefresh;

	/// <summary>
	/// Null until the first DoRefresh, which keeps UpdateTime a no-op before then.
	/// </summary>
	private ActiveContest activeContest;


	public ScaleToFitUISprite pointsSprite;

	private void Awake()
	{
		if (table != null)
		{
			tableComp = table.GetComponent<UITable>();
		}
	}

	private void Update()
	{
		UpdateTime();
	}


	public override void DoRefresh(UIImageWithPathSymbol picture)
	{
		activeContest = ActiveContest.GetActiveEnrollment();

		//Add the icon
		pointsSprite.SetSprite(ContestHelper.GetWarIconSprite());

		UpdateTime();
		UpdateScore();
		PopulateRewards();
		UIUtils.SetLabel(ExplainLabel, Lang.GetString(activeContest.helper.template.explainKey, null, true));

		if (HeaderImage)
		{
			HeaderImage.SetPath(activeContest.helper.template.inContestGraphic);
		}
	}

	private void UpdateScore()
	{
		if (ScoreLabel != null && clan != null && clan.ActiveContest != null)
		{
			ScoreLabel.text = StringUtils.AddCommasToNumber(clan.ActiveContest.GetCurrentPoints());
		}
	}

	private void UpdateTime()
	{
		if (TimeLabel != null && activeContest != null)
		{
			TimeLabel.text = activeContest.GetMyTimeRemainingString();
		}
	}

	public void LeaderboardClicked()
	{
		LeaderboardPanel.Show(null, LeaderboardPanel.GetLastContestTabType());
	}

	private void ClearContent()
	{
		UIUtils.RemoveAllChildren(table, false);
	}

	public void PopulateRewards()
	{
		if (helper == null)
		{
			return;
		}
		// Items are created once and reused: later refreshes repopulate existing items in place
		// and add or remove items when the tier count changes.
		if (rewardItems == null)
		{
			ClearContent();
			rewardItems = new List<ContestRewardSidebarItem>();
		}

		int clanMaxPoints = 0;
		if (clan != null && clan.ActiveContest != null)
		{
			clanMaxPoints = clan.ActiveContest.GetMaxPoints();
		}
		GameObject rewardItemSource = ResourcesCache.Load("UI/sidebar/contestRewardSidebarItem") as GameObject;

		List<ContestRewardTemplate> rewardsList = helper.template.rewards;
		// sort the lists in descending order of points
		bool altBackgroundColor = false;
		int count = rewardsList.Count;

		// Sorts the template's own list in place, highest threshold first, so index i+1 is always
		// the next lower tier.
		rewardsList.Sort((ContestRewardTemplate p1, ContestRewardTemplate p2) => -p1.pointsThreshold.CompareTo(p2.pointsThreshold));

		int maxPointsMarker = int.MaxValue;

		for (int i = 0; i < count; i++)
		{
			ContestRewardTemplate data = rewardsList[i];
			// The previous tier's midpoint, or int.MaxValue for the top tier, bounds this item's
			// band from above.
			int currentMarker = maxPointsMarker;
			int min = data.pointsThreshold;
			int max = 0;
			if (i < count - 1)
			{
				ContestRewardTemplate dataNext = rewardsList[i + 1];
				max = dataNext.pointsThreshold;
			}
			// midway between the thresholds
			int displayPercentOfSuccess = max + ((min - max) / 2);

			ContestRewardSidebarItem sidebarRewardItem;
			if (i < rewardItems.Count)
			{
				sidebarRewardItem = rewardItems[i];
			}
			else
			{
				GameObject item = NGUITools.AddChild(table, rewardItemSource);
				sidebarRewardItem = item.GetComponent<ContestRewardSidebarItem>();
				rewardItems.Add(sidebarRewardItem);
			}
			sidebarRewardItem.Populate(data, displayPercentOfSuccess, min, currentMarker, clanMaxPoints, altBackgroundColor);
			maxPointsMarker = displayPercentOfSuccess;
			altBackgroundColor = !altBackgroundColor;
		}

		ContestRewardSidebarItem blankRewardItem;
		if (count < rewardItems.Count)
		{
			blankRewardItem = rewardItems[count];
		}
		else
		{
			GameObject item = NGUITools.AddChild(table, rewardItemSource);
			blankRewardItem = item.GetComponent<ContestRewardSidebarItem>();
			rewardItems.Add(blankRewardItem);
		}
		// The blank row closes the list below the lowest tier and takes the last midpoint as its
		// upper marker (100 in the example above).
		blankRewardItem.Populate(null, 0, 0, maxPointsMarker, clanMaxPoints, altBackgroundColor);

		// Destroys items left over from an earlier refresh that had more tiers, keeping exactly
		// count+1 items.
		for (int i = rewardItems.Count - 1; i > count; i--)
		{
			NGUITools.Destroy(rewardItems[i].gameObject);
			rewardItems.RemoveAt(i);
		}

		tableComp.Reposition();
		draggablePanel.ResetPosition();
	}

	public override void SetHeightDiff(int height, GameObject bottomMarker)
	{
		if (draggablePanel != null && dragArea != null)
		{
			draggablePanel.transform.localPosition = dragArea.transform.localPosition;
			UIPanel panel = draggablePanel.panel;
			if (panel == null)
			{
				panel = draggablePanel.gameObject.GetComponent<UIPanel>();
			}

			Vector4 clip = panel.clipRange;
			// Clip height is the given height plus the drag area's y offset, and centring it at
			// -w/2 pins the clip's top edge at the panel origin. With height 300 and offset -20, w
			// is 280 and y is -140.
			clip.w = height + dragArea.transform.localPosition.y;
			clip.y = -clip.w * 0.5f;
			panel.clipRange = clip;

			// The collider is sized to the clip rectangle so that drags register over the whole
			// visible area.
			BoxCollider col = dragArea.gameObject.GetComponent<BoxCollider>();
			col.center = new Vector2(clip.x, clip.y);
			col.size = new Vector2(clip.z, clip.w);
		}
	}

	public void OnContributorsClicked()
	{
		if (ContextPosition && ContextPosition.transform)
		{
			ClanWarContextMenu.AddToRootUI(ContextPosition.transform.position, clan, false /*isWarSideBar*/);
		}
	}

	public void InfoClicked()
	{
		if (ContextPosition && ContextPosition.transform)
		{
			ClanContestContextMenu.AddToRootUI(ContextPosition.transform.position, clan, helper);
		}
	}
}
