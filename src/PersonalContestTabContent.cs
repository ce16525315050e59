/*
 * Fills one panel of the personal contest tab for a given state. SetState builds a Phase object
 * that supplies the end time, title, subtitle, button text and action, period-over text and side
 * image. It then updates the countdown, the texts and the background from that phase. Update
 * reruns the countdown about once a second. When no personal tournament helper is found the phase
 * is null and the updates leave the panel as it is. SetHeightDiff positions the picture panel, its
 * clip range and the info box for the available height.
 */
using System;
using com.torvinex.panda.proto;
using UnityEngine;

abstract class PersonalContestTabContentPhase
{
}

public class PersonalContestTabContent : MonoBehaviour
{
	public UILabel timeLabel;
	public UILabel headerLabel;
	public UILabel bodyLabel;
	public GameObject PicturePanel;
	public UIImageWithPathSymbol backgroundImage;
	public GameObject InfoBox;

	/// <summary>
	/// Seconds until the next countdown refresh; UpdateTime resets it to 1.
	/// </summary>
	private float timeUntilUpdateTime;

	/// <summary>
	/// Set by UpdateTime: true once the phase end time is at or before server time.
	/// </summary>
	public bool phaseOver;
	public SimpleButtonSymbol Button;

	/// <summary>
	/// Each state supplies its texts, image and end time through one subclass. A null button text
	/// hides the button, and the default click does nothing.
	/// </summary>
	abstract class Phase
	{
		public PersonalTournamentContestHelper helper;
		public ActivePersonalContest activeEnrollment;
		public abstract DateTime GetEndTime();
		public virtual string GetButtonText()
		{
			return null;
		}
		public virtual void OnButtonClick() { }
		public abstract string GetTitle();
		public abstract string GetSubtitle();
		public abstract string GetPeriodOverText();
		public abstract string GetSideImage();
	}

	class PhasePre : Phase
	{
		/// <summary>
		/// Counts down to registration opening.
		/// </summary>
		public override DateTime GetEndTime()
		{
			return helper.GetRegistrationStartTime();
		}
		public override string GetTitle()
		{
			return helper.GetPreContestName();
		}
		public override string GetSubtitle()
		{
			return helper.GetPreContestDescription();
		}
		public override string GetPeriodOverText ()
		{
			return Lang.GetString("ContestPeriodOver_PreContest");
		}

		public override string GetSideImage()
		{
			return this.helper.template.ComingSoonGraphic;
		}
	}

	class PhaseReadyToEnroll : Phase
	{
		/// <summary>
		/// Counts down to registration closing; the button opens the intro popup.
		/// </summary>
		public override DateTime GetEndTime()
		{
			return helper.GetRegistrationEndTime();
		}
		public override string GetButtonText()
		{
			return Lang.GetString("PT_EnrollNow");
		}
		public override void OnButtonClick()
		{
			ContestIntroPopup.Show( this.helper );
		}
		public override string GetTitle()
		{
			return helper.GetEnrolContestName();
		}
		public override string GetSubtitle()
		{
			return helper.GetEnrolContestDesc();
		}
		public override string GetPeriodOverText ()
		{
			return Lang.GetString("ContestPeriodOver_ReadyToEnroll");
		}

		public override string GetSideImage()
		{
			return this.helper.template.enrolledGraphic;
		}
	}

	class PhaseActive : Phase
	{
		/// <summary>
		/// Active and PendingReward read the enrollment, which MakePhase sets only when one exists.
		/// The tab chooses these states only in that case.
		/// </summary>
		public override DateTime GetEndTime()
		{
			return activeEnrollment.GetEndTimeForMe();
		}
		public override string GetButtonText()
		{
			return Lang.GetString("PT_ViewMyRoom");
		}
		public override void OnButtonClick()
		{
			RoomLeaderboardPanel.Show(activeEnrollment);
		}
		public override string GetTitle()
		{
			return helper.GetContestName();
		}
		/// <summary>
		/// No subtitle, so the body label is hidden.
		/// </summary>
		public override string GetSubtitle()
		{
			return null;
		}
		public override string GetPeriodOverText ()
		{
			return Lang.GetString("ContestPeriodOver_Active");
		}

		public override string GetSideImage()
		{
			return this.helper.template.enrolledGraphic;
		}
	}

	class PhasePendingReward : Phase
	{
		public override DateTime GetEndTime()
		{
			return activeEnrollment.GetEndTimeForMe();
		}
		public override string GetButtonText()
		{
			return Lang.GetString("PT_ViewMyRoom");
		}
		public override void OnButtonClick()
		{
			RoomLeaderboardPanel.Show(activeEnrollment);
		}
		public override string GetTitle()
		{
			return helper.GetContestName();
		}
		public override string GetSubtitle()
		{
			return Lang.GetString("RewardsComingSoonDesc");
		}
		public override string GetPeriodOverText ()
		{
			return Lang.GetString("RewardsComingSoon");
		}

		public override string GetSideImage()
		{
			return this.helper.template.enrolledGraphic;
		}
	}

	class PhasePost : Phase
	{
		public override DateTime GetEndTime()
		{
			return helper.GetEndTime (true);
		}
		public override string GetTitle()
		{
			return helper.GetContestOverHeader();
		}
		public override string GetSubtitle()
		{
			return helper.GetContestOverDesc();
		}
		public override string GetPeriodOverText ()
		{
			return Lang.GetString("ContestPeriodOver_PostContest");
		}
		public override string GetButtonText()
		{
			return null;
		}
		public override void OnButtonClick()
		{			
		}

		public override string GetSideImage()
		{
			return this.helper.template.postSideGraphic;
		}
	}

	private Phase phase;

	private static Phase MakePhase(ContestTabState state)
	{
		Phase candidate;
		switch(state)
		{
		case ContestTabState.PreContest:
			candidate = new PhasePre();
			break;
		case ContestTabState.ReadyToEnroll:
			candidate = new PhaseReadyToEnroll();
			break;
		case ContestTabState.Active:
			candidate = new PhaseActive();
			break;
		case ContestTabState.PostContest:
			candidate = new PhasePost();
			break;
		case ContestTabState.PendingReward:
			candidate = new PhasePendingReward();
			break;
		default:
			// Any state outside the five handled ones throws.
			throw new InvalidOperationException("Unknown state " + state);
		}

		// The helper comes from the enrollment when there is one, otherwise from the active
		// contest. If it is not a PersonalTournamentContestHelper, the phase is null.
		candidate.activeEnrollment = ActiveContest.GetActiveEnrollment() as ActivePersonalContest;
		candidate.helper = (candidate.activeEnrollment != null ? candidate.activeEnrollment.helper : ContestHelper.GetActive()) as PersonalTournamentContestHelper;
		if(candidate.helper == null)
		{
			candidate = null;
		}
		return candidate;
	}

	public void SetState(ContestTabState state)
	{
		// The phase is built first because the time, text and background updates all read it.
		this.phase = MakePhase(state);
		UpdateTime();
		UpdateText();
		this.UpdateBackground();
	}

	public void Start()
	{
	}
	
	public void Update()
	{
		timeUntilUpdateTime -= Time.deltaTime;
		if(timeUntilUpdateTime <= 0f)
		{
			UpdateTime();
		}
	}

	private void UpdateBackground()
	{
		if(this.phase != null && this.backgroundImage != null)
		{
			this.backgroundImage.SetPath(this.phase.GetSideImage());
		}
	}

	private void UpdateTime()
	{
		if(timeLabel != null && this.phase != null)
		{
			if(this.phase != null)
			{
				DateTime eventEndTime = this.phase.GetEndTime();
				DateTime currentTime = ServerTime.GetInstance().GetCurrentTime();
				// At or past the end, the label shows the phase's period-over text instead of a
				// remaining span.
				phaseOver = (eventEndTime <= currentTime);
				if(!phaseOver)
				{								
					timeLabel.text = DateUtils.CreateFriendlyTimeSpanString(eventEndTime - currentTime, false);
				}
				else
				{
					timeLabel.text = this.phase.GetPeriodOverText();
				}
			}
		}
		// Reset even with no phase or label, so Update checks again about once a second.
		this.timeUntilUpdateTime = 1.0f;
	}

	public void UpdateText()
	{
		if(this.phase != null)
		{
			if(Button != null)
			{			
				string buttonText = this.phase.GetButtonText();
				// A null or empty string hides the button; the header and body labels below follow
				// the same rule.
				Button.gameObject.SetActive(!string.IsNullOrEmpty(buttonText));
				Button.SetText(buttonText, false);
			}

			if(headerLabel != null)
			{
				string title = this.phase.GetTitle();
				headerLabel.gameObject.SetActive(!string.IsNullOrEmpty(title));
				headerLabel.text = title;
			}

			if(bodyLabel != null)
			{
				string subtitle = this.phase.GetSubtitle();
				bodyLabel.gameObject.SetActive(!string.IsNullOrEmpty(subtitle));
				bodyLabel.text = subtitle;
			}
		}
	}

	private void ButtonClicked()
	{
		// Requires a non-null phase, that is, SetState must have found a helper.
		this.phase.OnButtonClick();
	}

	public void SetHeightDiff(int height, GameObject bottomMarker)
	{
		if(PicturePanel)
		{
			// Example: a marker at y -600 and height 400 give offset 200 and panel y = 200 - 530 +
			// 200 = -130. The clip range gets y -6 and w 402.
			float bottomY = bottomMarker.transform.localPosition.y;
			float offset = -bottomY - height;

			int maxHeight = height;
			Vector3 localPosition = PicturePanel.transform.localPosition;
			localPosition.y = maxHeight * 0.5f - 530 + offset;
			PicturePanel.transform.localPosition = localPosition;

			// PicturePanel must carry a UIPanel, and bottomMarker must be set when PicturePanel
			// is.
			UIPanel panel = PicturePanel.GetComponent<UIPanel>();
			Vector4 clipRange = panel.clipRange;
			clipRange.y = -6.0f;
			clipRange.w = maxHeight + 2;
			panel.clipRange = clipRange;
		}

		if(InfoBox)
		{
			Vector3 infoBoxPosition = InfoBox.transform.localPosition;
			// The info box sits at y = -height.
			infoBoxPosition.y = -height;
			InfoBox.transform.localPosition = infoBoxPosition;
		}
	}
}
