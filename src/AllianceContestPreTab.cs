/*
 * Shows the before-enrolment view of an alliance contest: DoRefresh fills the name, description
 * and coming-soon picture from the helper, and Update refreshes the countdown each frame.
 */
using UnityEngine;
using System;

public class AllianceContestPreTab : AllianceContestSubTab
{
	public UILabel TimeLabel;
	public UILabel DescLabel;
	public UILabel NameLabel;
	public GameObject BottomBox;

	void Update()
	{
		UpdateTime();
	}
	public override void DoRefresh(UIImageWithPathSymbol picture)
	{
		UpdateName();
		UpdateDesc();
		UpdateImage(picture);
		UpdateTime();
	}
	
	private void UpdateImage(UIImageWithPathSymbol image)
	{
		if (helper != null && image != null)
		{
			image.SetPath(helper.template.ComingSoonGraphic);
			image.gameObject.SetActive(true);
		}
	}
	
	private void UpdateName()
	{
		if (helper != null && NameLabel != null)
		{
			NameLabel.text = helper.GetPreContestName();
		}
	}
	
	private void UpdateDesc()
	{
		if (helper != null && DescLabel != null)
		{
			DescLabel.text = helper.GetPreContestDescription();
		}
	}
	
	private void UpdateTime()
	{
		// The label is written only during the pre-event phase; after that it keeps its last text.
		if (helper != null && helper.IsInPreEventPhase() && TimeLabel != null)
		{
			TimeLabel.text = helper.GetFriendlyTimeStringUntilEnrolmentStarts();
		}
	}
	
	public override void SetHeightDiff(Int32 height, GameObject bottomMarker)
	{
		if (bottomMarker != null && BottomBox != null) 
		{
			var distance = bottomMarker.transform.localPosition.y;
			var difference = -distance-height;
			var newPosition = bottomMarker.transform.localPosition;
			// Lands 80 units above -height: with marker y -400 and height 300, difference is 100
			// and y becomes -220.
			newPosition.y += (difference + 80);
			BottomBox.transform.localPosition = newPosition;
		}
	}
}
