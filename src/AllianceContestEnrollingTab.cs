/*
 * Fills the sidebar tab shown while a contest is open for enrollment with its name, description,
 * declare graphic and time left, and keeps the time current only during the enroll phase.
 * Enrolling either declares a war, for war-dependent contests, or enrolls directly and then
 * refreshes the world view's contest timers.
 */
using UnityEngine;

// This tab is shown when a contest is available for registration
public class AllianceContestEnrollingTab : AllianceContestSubTab
{
	public UILabel TimeLabel;
	public UILabel DescLabel;
	public UILabel NameLabel;
	public GameObject BottomBox;

	private void Update()
	{
		if (helper != null && helper.IsInEnrollPhase())
		{
			UpdateTime();
		}
	}

	public override void DoRefresh(UIImageWithPathSymbol picture)
	{
		UpdateName();
		UpdateDesc();
		UpdateImage(picture);
		UpdateTime();
	}

	private void UpdateImage(UIImageWithPathSymbol picture)
	{
		if (helper != null && picture != null)
		{
			picture.SetPath(helper.template.declareGraphic);
			picture.gameObject.SetActive(true);
		}
	}

	private void UpdateName()
	{
		if (helper != null && NameLabel != null)
		{
			NameLabel.text = helper.GetEnrolContestName();
		}
	}

	private void UpdateDesc()
	{
		if (helper != null && DescLabel != null)
		{
			DescLabel.text = helper.GetEnrolContestDesc();
		}
	}

	private void UpdateTime()
	{
		if (helper != null && TimeLabel != null)
		{
			TimeLabel.text = helper.GetFriendlyTimeStringUntilEnrolmentEnds();
		}
	}

	public void EnrollClicked()
	{
		// Fetches the active contest helper afresh from the profile instead of using the inherited
		// field.
		ContestHelper helper = ContestHelper.GetActive(GameManager.instance.profile);
		if (helper.IsWarDependentContest())
		{
			ClanWarTab.DeclareWar(OnWarDeclared);
		}
		else
		{
			helper.Enroll(
				(ActiveContest obj) =>
				{
					WorldView.current.RefreshContestTimers();
				},
				null);
		}
	}

	private void OnWarDeclared()
	{
		// Unity's destroyed-object check, needed because the war callback may run after this tab
		// is gone.
		if (this)
		{
			SideBarBase.FindAndRefreshWarTab(this.transform, 0.5f);
		}
	}

	public override void SetHeightDiff(int height, GameObject bottomMarker)
	{
		if (bottomMarker != null && BottomBox != null)
		{ // move the bottom box up by the height
			float topPos = bottomMarker.transform.localPosition.y;
			// Since targetPos.y becomes topPos + diff, the box lands at y = -height whatever the
			// marker's y is. For example, height 400 puts it at -400, keeping the marker's x and
			// z.
			float diff = -topPos - height;
			Vector3 targetPos = bottomMarker.transform.localPosition;
			targetPos.y += diff;
			BottomBox.transform.localPosition = targetPos;
		}
	}
}
