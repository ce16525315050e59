/*
 * Picks which of four contest panels the alliance sidebar shows. Refresh nudges the server, then
 * FigureOutContestState sets currentState from the player's enrollment or the active contest
 * template, and PopulatePanel activates only the matching panel and refreshes it with the active
 * contest. SetHeight lays out the picture panel and passes the same height on to all four panels.
 */
using UnityEngine;

public class AllianceContestTab : MonoBehaviour, ISideBarTabContents
{
	public AllianceContestSubTab preContestPanel;
	public AllianceContestSubTab postContestPanel;
	public AllianceContestSubTab enrollingPanel;
	public AllianceContestSubTab activePanel;
	public GameObject picturePanel;
    public UIImageWithPathSymbol picture;
	
	private Clan clan;
    public GameObject bottomMarker;
	public ContestTabState currentState;
	
	public void Populate(Clan clan)
	{
		this.clan = clan;
		Refresh();
	}
	
	public void Refresh()
	{
		if (clan != null)
		{
			clan.NudgeServerToFinishWarOrContestIfRequired();
		}
		FigureOutContestState();
		PopulatePanel();
	}
	
	private void PopulatePanel()
	{
		preContestPanel.gameObject.SetActive(currentState == ContestTabState.PreContest);
		postContestPanel.gameObject.SetActive(currentState == ContestTabState.PostContest);
		activePanel.gameObject.SetActive(currentState == ContestTabState.Active);
		enrollingPanel.gameObject.SetActive(currentState == ContestTabState.ReadyToEnroll);
		// Hidden here, so only a panel whose DoRefresh sets a path shows it again.
		picture.gameObject.SetActive(false);
		
		var contest = ContestHelper.GetActive(GameManager.instance.profile);
		switch (currentState)
		{
			case ContestTabState.Active:
				activePanel.Refresh(clan, contest, this.picture);
				break;
				
			case ContestTabState.PreContest:
				preContestPanel.Refresh(clan, contest, this.picture);
				break;
				
			case ContestTabState.PostContest:
				postContestPanel.Refresh(clan, contest, this.picture);
				break;

			case ContestTabState.ReadyToEnroll:
				enrollingPanel.Refresh(clan, contest, this.picture);
				break;
		}
	}

    private void FigureOutContestState()
	{
		bool isPostContest = false;
		
		var activeEnrollment = ActiveContest.GetActiveEnrollment();
		ContestHelper relevantContest = null;
		
		// An enrollment decides the state first: finished gives PostContest, and active gives
		// Active unless the contest is war dependent. Either case sets the flag that skips the
		// phase checks below.
		if (activeEnrollment != null)
		{
			activeEnrollment.DeriveStatus();
			relevantContest = activeEnrollment.helper;
			
			if (activeEnrollment.GetContestStatus() == com.torvinex.panda.proto.ContestStatusTO.FINISHED)
			{
				currentState = ContestTabState.PostContest;
				isPostContest = true;
			}
			else if (activeEnrollment.GetContestStatus() == com.torvinex.panda.proto.ContestStatusTO.ACTIVE && !relevantContest.IsWarDependentContest())
			{
				currentState = ContestTabState.Active;
				isPostContest = true;
			}
		}
		
		// With no enrollment, the template from ContestHelper.GetActive(null) is used instead.
		if (relevantContest == null)
		{
			relevantContest = ContestHelper.GetActive(null);
		}
		
		if (!isPostContest)
		{
			if (relevantContest != null)
			{
				// This gets the active cached one form the clan.
				ActiveAllianceContest activeEnrolledModel = null;
				var playerClan = GameManager.instance.profile.GetClan();
				
				if (playerClan != null && playerClan.ActiveContest != null)
				{
					activeEnrolledModel = playerClan.ActiveContest;
				}
				
				// The clan's cached contest wins when it is finished and has the same id as the
				// chosen template. Otherwise the phases are tested in the order pre, post, enroll.
				// If none match, currentState keeps its previous value.
				if (activeEnrolledModel != null && activeEnrolledModel.GetContestStatus() == com.torvinex.panda.proto.ContestStatusTO.FINISHED && activeEnrolledModel.GetId() == relevantContest.template.id)
				{
					currentState = ContestTabState.PostContest;
				}
				else if (relevantContest.IsInPreEventPhase())
				{
					currentState = ContestTabState.PreContest;
				}
				else if (relevantContest.IsInPostEventPhase())
				{
					currentState = ContestTabState.PostContest;
				}
				else  if (relevantContest.IsInEnrollPhase())
				{
					currentState = ContestTabState.ReadyToEnroll;
				}
			}
			else
			{
				// With no template the error is logged and currentState is left unchanged.
				Logger.ErrorCh("Contests", ErrorCode.CONTEST_TEMPLATE_ERROR, "Couldn't find active contest template when in alliance contest tab");
			}
		}
	}
	
	public void SetHeight(int height)
	{
		float dist = bottomMarker.transform.localPosition.y;
		float dif = -dist-height;
		int newHeight = height;
		Vector3 pos = picturePanel.transform.localPosition;
		// Example: marker y -400 and height 300 give dif 100, so y = 150 - 530 + 100 = -280.
		pos.y = newHeight * 0.5f - 530 + dif;
        picturePanel.transform.localPosition = pos;
		UIPanel panel = picturePanel.GetComponent<UIPanel>();
		Vector4 range = panel.clipRange;
		range.y = -6;
		// The clip range's y is fixed at -6 and its w is set to height plus 2, for example 302 for
		// height 300.
		range.w = newHeight + 2;
		panel.clipRange = range;
		
		preContestPanel.SetHeightDiff(height, bottomMarker);
		enrollingPanel.SetHeightDiff(height, bottomMarker);
		activePanel.SetHeightDiff(height, bottomMarker);
		postContestPanel.SetHeightDiff(height, bottomMarker);
	}
	
	public void RefreshContents()
	{

		Refresh();
		
	}
}
