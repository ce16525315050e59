/*
 * Shows a contest's room leaderboard as a popup and keeps its header, timer and action button in
 * step with the contest's phase. Show picks one of two prefabs depending on whether the contest
 * template asks for a global leaderboard, pushes it to the top of the panel stack, stores the
 * contest and its rewarded flag, then loads the text and the room list. ContestStatusUpdate is the
 * refresh point: it runs once from LoadContent, again on each ContestHelper status event, and
 * again whenever the countdown completes, because it re-registers itself as the timer's completion
 * callback. The action button runs whichever handler the latest refresh chose, and both handlers
 * close the panel.
 */
using UnityEngine;

using com.torvinex.panda.proto;

public class RoomLeaderboardPanel : GameUiPanel
{
	public UILabel HeaderLabel;
	public UILabel SubLabel;
	public UILabel timerHeaderLabel;
	public UIImageWithPathSymbol Image;
	public GameObject timer;
	public CountdownLabel timerLabel;
	public RoomLeaderboard roomLeaderboard;
	public PersonalTournamentLeaderboard personalTournamentLeaderboard;

	public CurrencyButtonSymbol battleButton;

	private ActivePersonalContest contest;

	/// <summary>
	/// Rewarded state captured when the panel opened; a later mismatch with the contest's own flag
	/// means the reward arrived while the panel was open.
	/// </summary>
	private bool rewarded;

	/// <summary>
	/// Set by ContestStatusUpdate to DoBattle or DoEnroll; while it is still null, BattleClicked
	/// does nothing.
	/// </summary>
	System.Action buttonHandler;

	public static void Show(ActivePersonalContest contest)
	{
		if( contest == null ) return;

		GameObject panel;

		// A non-empty showGlobalLeaderboard value selects the prefab variant that also carries a
		// global leaderboard.
		if( !string.IsNullOrEmpty( contest.helper.template.showGlobalLeaderboard ) )
		{
			panel = RootUI.AddPanelToTopOfRoot("UI/RoomLeaderboardWithGlobal").gameObject;
		}
		else
		{
			panel = RootUI.AddPanelToTopOfRoot("UI/RoomLeaderboard").gameObject;
		}

		RoomLeaderboardPanel obj = panel.GetComponent<RoomLeaderboardPanel>();
		obj.contest = contest;
		obj.rewarded = contest.rewarded;

		// The field is null on prefabs without a personal tournament leaderboard, so it is wired
		// only when present.
		if( obj.personalTournamentLeaderboard != null )
		{
			obj.personalTournamentLeaderboard.contestHelper = contest.PersonalContestHelper;
		}

		// Must follow the assignments above, since LoadContent reads contest and the refresh
		// compares against rewarded.
		obj.LoadContent();
		obj.roomLeaderboard.LoadMyContestRoom(contest);
	}

	void Awake()
	{
		// Paired with the unsubscribe in OnDestroy so the static event stops calling into this
		// panel once it is destroyed.
		ContestHelper.OnStatusUpdate += ContestStatusUpdate;
	}

	void OnDestroy()
	{
		ContestHelper.OnStatusUpdate -= ContestStatusUpdate;
	}

	void Update()
	{
		if( contest != null )
		{
			// Polled every frame while a contest is set; the call itself decides whether the
			// server needs prompting.
			contest.NudgeServerToFinishContestIfRequired();
		}
	}

	void LoadContent()
	{
		if( contest != null )
		{
			if( HeaderLabel )
			{
				HeaderLabel.text = Lang.GetString(contest.helper.template.declareHeader);
			}

			if( SubLabel )
			{
				SubLabel.text = Lang.GetString(contest.helper.template.declareBody);
			}

			if( Image )
			{
				Image.SetPath(contest.helper.template.roomLeaderboardGraphic);
			}
		}

		// Text set above can still be overwritten here once the contest has been rewarded.
		ContestStatusUpdate();
	}

	public void ContestStatusUpdate()
	{
		// Re-registering on each run keeps the countdown chained: when one phase's end time
		// passes, the panel re-evaluates and moves to the next phase.
		timerLabel.onComplete = this.ContestStatusUpdate;

		// A change from the snapshot taken in Show means the reward came in while open, so the
		// panel removes itself instead of refreshing.
		if( rewarded != contest.rewarded )
		{
			//Contest was just rewarded.
			Object.Destroy( this.gameObject );
			return;
		}

		// Resets the button's default look before the branches below decide its visibility; the
		// enroll branch later overrides its text.
		BattleHelper.UpdateNextBattleButton( battleButton, GameManager.instance.profile, null, "BATTLE" );

		if( contest == null )
		{
			timerHeaderLabel.text = Lang.GetString("TimeRemaining");
			
			battleButton.gameObject.SetActive( false );
			timer.gameObject.SetActive(false);
		}
		else if( contest.helper.IsInPreEventPhase() )
		{
			// Before registration opens, the countdown targets the registration start and the
			// button stays hidden.
			timerHeaderLabel.text = Lang.GetString("ContestRegistrationStarts");
			timerLabel.SetEndTime( contest.helper.GetRegistrationStartTime() );
			timerLabel.SetTextOnComplete( Lang.GetString("ContestPeriodOver_PreContest") );

			battleButton.gameObject.SetActive( false );

		}
		else if( contest.IsInProgress() && ! contest.ShouldHaveEnded() )
		{
			// Battling is offered only when the contest is in progress and not yet due to end;
			// both checks must pass.
			timerHeaderLabel.text = Lang.GetString("TimeRemaining");
			timerLabel.SetEndTime( contest.GetEndTimeForMe() );
			timerLabel.SetTextOnComplete( Lang.GetString("ContestPeriodOver_Active") );

			battleButton.gameObject.SetActive( true );

			buttonHandler = DoBattle;
		}
		else if(  ! contest.rewarded )
		{
			timerHeaderLabel.text = Lang.GetString("RewardsComingTimerLabel");
			// A zero-tick end time is already in the past, so the completion text set next is the
			// message for this state.
			timerLabel.SetEndTime( new System.DateTime(0) );
			timerLabel.SetTextOnComplete( Lang.GetString("RewardsComingSoon") );

			battleButton.gameObject.SetActive( false );
		}
		else if( contest.rewarded )
		{
			//Contest was just rewarded, look for the next one.
			ContestHelper nextContest = ContestHelper.GetNextEnrollable( GameManager.instance.profile );

			// With no next contest, or one that is not personal, the panel settles on the finished
			// contest's over message.
			if( nextContest == null || ! nextContest.IsPersonalContest() )
			{
				timerHeaderLabel.text = Lang.GetString("TimeRemaining");
				timerLabel.SetEndTime( new System.DateTime(0) );
				timerLabel.SetTextOnComplete( Lang.GetString("TournamentComplete") );

				battleButton.gameObject.SetActive( false );

				if( HeaderLabel )
				{
					HeaderLabel.text = contest.helper.GetContestOverHeader();
				}
				
				if( SubLabel )
				{
					SubLabel.text = contest.helper.GetContestOverDesc();
				}
			}
			else if( nextContest.IsInPreEventPhase() )
			{
				timerHeaderLabel.text = Lang.GetString("ContestRegistrationStarts");
				timerLabel.SetEndTime( nextContest.GetRegistrationStartTime() );
				timerLabel.SetTextOnComplete( Lang.GetString("RegistrationOpen") );

				battleButton.gameObject.SetActive( false );
				
				if( HeaderLabel )
				{
					HeaderLabel.text = Lang.GetString(nextContest.template.comingSoonHeader);
				}
				
				if( SubLabel )
				{
					SubLabel.text = Lang.GetString(nextContest.template.comingSoonBody);
				}
				
				if( Image )
				{
					Image.SetPath(nextContest.template.ComingSoonGraphic);
				}
			}
			else if( nextContest.IsInEnrollPhase() )
			{
				timerHeaderLabel.text = Lang.GetString("ContestRegistrationStarts");
				// Counts down to the close of registration while the button becomes an enroll
				// button routed to DoEnroll.
				timerLabel.SetEndTime( nextContest.GetRegistrationEndTime() );

				timerLabel.SetTextOnComplete( Lang.GetString("RegistrationClosed") );

				battleButton.SetText( Lang.GetString("PT_EnrollNow"), false );
				battleButton.gameObject.SetActive( true );

				buttonHandler = DoEnroll;

				if( HeaderLabel )
				{
					HeaderLabel.text = Lang.GetString(nextContest.template.declareHeader);
				}
				
				if( SubLabel )
				{
					SubLabel.text = Lang.GetString(contest.helper.template.declareBody);
				}
				
				if( Image )
				{
					Image.SetPath(contest.helper.template.declareGraphic);
				}
			}
			else
			{
				// The next contest exists but is neither before nor in enrollment, so registration
				// is shown as finished.
				timerHeaderLabel.text = Lang.GetString("RegistrationFinished");
				timerLabel.SetEndTime( new System.DateTime(0) );

				battleButton.gameObject.SetActive( false );
				
				timerLabel.SetTextOnComplete( Lang.GetString("TournamentComplete") );

				if( HeaderLabel )
				{
					HeaderLabel.text = contest.helper.GetContestOverHeader();
				}
				
				if( SubLabel )
				{
					SubLabel.text = contest.helper.GetContestOverDesc();
				}
			}
		}
	}

	public void DoEnroll()
	{
		// Looks up the profile's enrolled or enrollable contest afresh instead of using the one
		// shown, and closes the panel even when none is found.
		ContestHelper enrollable = ContestHelper.GetEnrolledOrEnrollable( GameManager.instance.profile );
		if( enrollable != null )
		{
			ContestIntroPopup.Show( enrollable );
		}
		
		Close();
	}

	public void DoBattle()
	{
		// Starts finding a battle for the player's profile, then closes the panel.
		BattleHelper.StartFindBattle( GameManager.instance.profile );

		Close();
	}

	public void Close()
	{
		Object.Destroy( this.gameObject );
	}

	public void BattleClicked()
	{
		// Dispatches to whatever handler the latest status refresh assigned.
		if( buttonHandler != null )
		{
			buttonHandler();
		}
	}

	public void OnContestInfoClicked()
	{
		// Opens the news feed at the entry referenced by the contest template.
		NewsFeedHandler.GetInstance().ShowNewsFeedPanelWithRefId( contest.helper.template.newsFeedRef );
	}
}
