/*
 * Shows the finished-contest view of an alliance contest tab: DoRefresh, called through the base
 * Refresh, fills the header, description and side picture from the shared helper, while Update
 * rewrites the countdown every frame.
 */
using UnityEngine;
using System;

public class AllianceContestPostTab : AllianceContestSubTab
{
	public UILabel DescLabel;
	public UILabel NameLabel;
	public GameObject BottomBox;
	public UILabel TimeLabel;

	
	void Update()
	{
		UpdateTime();
	}
	
	private void UpdateTime()
	{
		// Stays empty when no helper has been set yet, so the label is cleared rather than left
		// with old text.
		var timeString = string.Empty;
		if (helper != null)
		{
			timeString = helper.GetFriendlyTimeStringUntilContestEnds();
		}
		
		if (TimeLabel)
		{
			TimeLabel.text = timeString;
		}
	}
	
	void OnDestroy()
	{
	}
	
	public override void DoRefresh(UIImageWithPathSymbol picture)
	{
		UpdateTime();
		UpdateName();
		UpdateDesc();
		UpdateImage(picture);
	}

    private void UpdateImage(UIImageWithPathSymbol picture)
	{
		if (helper != null && picture != null)
		{
			picture.SetPath(helper.template.postSideGraphic);
			picture.gameObject.SetActive(true);
		}
	}
	
	private void UpdateName()
	{
		if (helper != null && NameLabel != null)
		{
			NameLabel.text = helper.GetContestOverHeader();
		}
	}
	
	private void UpdateDesc()
	{
		if (helper != null && DescLabel != null)
		{
			DescLabel.text = helper.GetContestOverDesc();
		}
	}
	
	public void LeaderboardClicked()
	{
		LeaderboardPanel.Show(null, LeaderboardPanel.GetLastContestTabType());
	}
	
	public override void SetHeightDiff(Int32 height, GameObject bottomMarker)
	{
		if (bottomMarker != null && BottomBox != null) 
		{
			// The box always ends at y = -height, wherever the marker is: with marker y -400 and
			// height 300, difference is 100 and y becomes -300.
			var distance = bottomMarker.transform.localPosition.y;
			var difference = -distance-height;
			var newPosition = bottomMarker.transform.localPosition;
			newPosition.y += difference;
			BottomBox.transform.localPosition = newPosition;
		}
	}
}
