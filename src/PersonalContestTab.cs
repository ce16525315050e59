/*
 * Chooses which of five content panels the personal contest tab shows. It works out a state from
 * the player's enrollment or, failing that, from the active contest's phase. It then activates the
 * matching panel and hands it the state. Status updates from ContestHelper only set a flag, and
 * the next Update performs the refresh.
 */
using System.Collections.Generic;
using UnityEngine;

public class PersonalContestTab : MonoBehaviour
{
	public PersonalContestTabContent preContent;
	public PersonalContestTabContent enrollingContent;
	public PersonalContestTabContent activeContent;
	public PersonalContestTabContent pendingRewardContent;
	public PersonalContestTabContent postContent;

	private List<PersonalContestTabContent> contents;

	public GameObject BottomMarker;

	private bool contestStatusInvalidated;

	void Awake()
	{
		// The set drops duplicate references and Remove(null) drops unassigned slots, so SetState
		// visits each distinct panel once.
		var contents = new HashSet<PersonalContestTabContent>();
		contents.Add(this.preContent);
		contents.Add(this.enrollingContent);
		contents.Add(this.activeContent);
		contents.Add(this.pendingRewardContent);
		contents.Add(this.postContent);
		contents.Remove(null);
		this.contents = new List<PersonalContestTabContent>(contents);

		ContestHelper.OnStatusUpdate += this.OnContestStatusUpdate;
	}

	void Start()
	{
		this.UpdateContent();
	}

	void OnDestroy()
	{
		ContestHelper.OnStatusUpdate -= this.OnContestStatusUpdate;
	}

	void Update()
	{
		// Several status events within one frame cause a single refresh.
		if(this.contestStatusInvalidated)
		{
			this.contestStatusInvalidated = false;
			this.UpdateContent();
		}
	}

	void OnContestStatusUpdate()
	{
		this.contestStatusInvalidated = true;
	}

	public void UpdateContent()
	{
		// A destroyed component compares false, so a late call does nothing.
		if(!this)
		{
			return;
		}

		ActivePersonalContest active = ActiveContest.GetActiveEnrollment() as ActivePersonalContest;
		if(active != null)
		{
			// With an enrollment: ended and rewarded is PostContest, ended and unrewarded is
			// PendingReward, otherwise Active.
			if(active.ShouldHaveEnded())
			{
				if(active.rewarded)
				{
					SetState(ContestTabState.PostContest);
				}
				else
				{
					SetState(ContestTabState.PendingReward);
				}
			}
			else
			{
				SetState(ContestTabState.Active);
			}
		}
		else 
		{
			PersonalTournamentContestHelper preview = ContestHelper.GetActive() as PersonalTournamentContestHelper;
			// Without an enrollment the helper's phase decides. If there is no helper, or no phase
			// matches, the current panel stays as it is.
			if(preview != null)
			{
				if(preview.IsInPreEventPhase())
				{
					SetState(ContestTabState.PreContest);
				}
				else if(preview.IsInEnrollPhase())
				{
					SetState(ContestTabState.ReadyToEnroll);
				}
				else if(preview.IsInPostEventPhase())
				{
					SetState(ContestTabState.PostContest);
				}
			}
		}
	}

	public void SetState(ContestTabState state)
	{
		PersonalContestTabContent desired = null;
		switch(state)
		{
		case ContestTabState.PreContest: desired = this.preContent; break;
		case ContestTabState.ReadyToEnroll: desired = this.enrollingContent; break;
		case ContestTabState.Active: desired = this.activeContent; break;
		case ContestTabState.PostContest: desired = this.postContent; break;
		case ContestTabState.PendingReward: desired = this.pendingRewardContent; break;
		}

		foreach(PersonalContestTabContent content in this.contents)
		{
			// A state whose panel field is unassigned leaves desired null, so every panel is
			// hidden. The chosen panel gets its state before it is activated.
			bool active = (content == desired); 
			if(active)
			{
				content.SetState(state);
			}
			content.gameObject.SetActive(active);
		}
	}

	public void SetHeight(int height)
	{
		// All five panel fields are used here without null checks, so each must be assigned.
		this.preContent.SetHeightDiff(height, this.BottomMarker);
		this.enrollingContent.SetHeightDiff(height, this.BottomMarker);
		this.activeContent.SetHeightDiff(height, this.BottomMarker);
		this.postContent.SetHeightDiff(height, this.BottomMarker);
		this.pendingRewardContent.SetHeightDiff(height, this.BottomMarker);
	}
}
