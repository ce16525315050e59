/*
 * Plays the skill XP part of the battle result screen. On enable it shows the bar at the
 * pre-battle XP fraction and waits DELAY seconds. It then pops an XP-earned label and fills the
 * bar once for each skill point gained, plus once more for the leftover XP. Control runs from
 * OnEnable through AnimateAfterDelay, SkillXpPopText and SkillXpPopTextComplete into the
 * AnimateProgressBar coroutine, which calls SkillPointIncrease and DisplaySkillXpIncrease on each
 * pass. xpToRemove carries earned XP from one pass's remaining-XP count to the next, and
 * SlideComplete turns true three seconds after the last pass.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;
using System.Collections.Generic;

public class BattleResultSkillXpSlide : MonoBehaviour 
{
	/// <summary>
	/// Seconds OnEnable waits before the XP-earned pop starts.
	/// </summary>
	private const int DELAY = 5;

	public FromTooProgressBarSymbol SkillXpProgressBar;
	public UILabel ProgressLabel;
	public GameObject skillXpHolder;
	public UILabel skillXpLabel;
	public UILabel remainingXpUntilNextSkillPoint;

	/// <summary>
	/// This is first read when the delay ends, so it must be assigned within DELAY seconds of
	/// enabling.
	/// </summary>
	public BattleOutcome battleOutcome{private get; set;}
	public bool SlideComplete {get; private set;}

	private UserSkillPoints skillPoints;
	/// <summary>
	/// Fill fraction for the current XP, captured on enable; the last pass of the bar animation
	/// stops at this value.
	/// </summary>
	private float percentageComplete = 0;
	private float labelScale = 0;

	private AnimatedIntCounter animate;
	/// <summary>
	/// Earned XP not yet subtracted from a skill point's requirement; CountRemainingSkillXp spends
	/// it and keeps any overflow for the next pass.
	/// </summary>
	private int xpToRemove = 0;

	public void OnEnable()
	{		
		this.animate = new AnimatedIntCounter();
		// skillPoints is assigned first because every helper called below reads it.
		this.skillPoints = GameManager.instance.profile.SkillPoints;
		this.percentageComplete = skillPoints.GetSkillXpPercentageComplete();
		this.ProgressText();

		this.SkillPointProgressBarText(skillPoints.PreviousTotalEarnedSkillPoints);

		int previousTotalEarnedSkillPoints = this.skillPoints.PreviousTotalEarnedSkillPoints;
		int previousSkillXp = this.skillPoints.PreviousSkillXp;
		
		float previousPercentageComplete = skillPoints.GetSkillXpPercentageComplete(previousTotalEarnedSkillPoints, previousSkillXp);
		// Starts the bar at the pre-battle fraction so the later animation fills from there.
		this.SkillXpProgressBar.SetValueInstantly(previousPercentageComplete);

		// Hidden at zero scale so the pop tween can grow it to full size.
		this.skillXpHolder.transform.localScale = Vector3.zero;
		this.SetRemainingXpText(skillPoints.PreviousTotalEarnedSkillPoints);
		StartCoroutine(this.AnimateAfterDelay());
	}

	private IEnumerator AnimateAfterDelay()
	{
		yield return new WaitForSeconds(DELAY);

		this.SkillXpPopText();
    }

	private void SkillXpPopText()
	{
		if(skillXpLabel != null)
		{			
			skillXpLabel.text = Lang.GetString("SkillXpReceived",
			                                   new Dictionary<string, string>{{"amount", battleOutcome.skillXpEarned.ToString()}});
		}

		// Without a holder, or with no XP change this session, the pop is skipped and the bar
		// animation starts at once.
		if(skillXpHolder != null && skillPoints.HasSkillXpChangedInSession())
		{
			float speed = 0.5f;
			// Two chained 0.5 s tweens: grow to normal scale, then fade out while growing to
			// triple size; only the second one's completion starts the bar.
			TweenParms param = new TweenParms().Prop("localScale", Vector3.one).OnComplete(delegate()
			{
				//Fade the label
				TweenAlpha.Begin(skillXpHolder, speed, 0);
				
				//make the label grow a lot
				TweenParms param2 = new TweenParms().Prop("localScale", new Vector3(3, 3, 1)).OnComplete(this.SkillXpPopTextComplete);
				HOTween.To(skillXpHolder.transform, speed, param2);
			});

			HOTween.To(skillXpHolder.transform, speed, param);
		}
		else
		{
			this.SkillXpPopTextComplete();
		}
	}

	private void SkillXpPopTextComplete()
	{
		StartCoroutine(this.AnimateProgressBar());
	}

	private void SkillPointProgressBarText(int totalEarnedSkillPoints)
	{
		if(this.SkillXpProgressBar != null)
		{
			this.SkillXpProgressBar.FromLabelText = totalEarnedSkillPoints.ToString();
			int max = this.skillPoints.GetMaxSkillPoint();
			// The target label is the next point, capped at the maximum: 4 of max 10 shows 4 to 5,
			// and 10 of 10 shows 10 to 10.
			int to = (totalEarnedSkillPoints == max) ? max : totalEarnedSkillPoints + 1;
			this.SkillXpProgressBar.TooLabelText = to.ToString();
			this.SkillXpProgressBar.UpdateLabels();
		}
	}

	private void SetRemainingXpText(int currentSkillPoint)
	{
		if(this.remainingXpUntilNextSkillPoint != null)
		{
			if(this.skillPoints.CanEarnMoreSkillPoints())
			{
				int remainingXp = 0;
				// With no point gained this session the next point's requirement is used,
				// otherwise the requirement at the current total; either way the pre-battle XP is
				// subtracted.
				if(skillPoints.SkillPointsEarnedInSession() == 0)
				{
					remainingXp = skillPoints.GetMaxSkillXpForNextSkillPoint() - skillPoints.PreviousSkillXp;
				}
				else
				{
					int totalEarnedSkillPoints = skillPoints.GetTotalEarnedSkillPoints();
					int maxxp = skillPoints.GetSkillXpRequiredForSkillPoint(totalEarnedSkillPoints);
					remainingXp = maxxp - skillPoints.PreviousSkillXp;
				}
				remainingXpUntilNextSkillPoint.text = remainingXp.ToString();
			}
			else
			{
				remainingXpUntilNextSkillPoint.text = string.Empty;
			}
		}

	}

	private void ProgressText()
	{
		if(this.ProgressLabel != null)
		{
			// A message is set only when no point was gained; otherwise the label stays blank
			// until SkillPointIncrease fills it.
			if(this.skillPoints.SkillPointsEarnedInSession() == 0)
			{
				// Resets the parent to full scale so an earlier pop cannot leave it hidden; the
				// upgrade branch below shrinks it again to animate it.
				this.ProgressLabel.gameObject.transform.parent.localScale = Vector3.one;
				string progressText = string.Empty;
				// When more points can still be earned, neither branch matches and the text is
				// blank.
				if(skillPoints.IsMaxSkillPoint() && !skillPoints.CanEarnMoreSkillPoints())
				{
					progressText = Lang.GetString("Kami_Tree_Skill_Points_Max");
				}
				else if (!skillPoints.CanEarnMoreSkillPoints())
				{
					progressText = Lang.GetString("SKILLPOINT_PROGRESS_NEEDS_KAMI_TREE_UPGRADE");
					AnimateText();
				}
				this.ProgressLabel.text = progressText;
			}
			else
			{
				this.ProgressLabel.text = string.Empty;
			}
		}
	}

	private void AnimateText(float speed = 1.0f)
	{
		this.ProgressLabel.gameObject.transform.parent.localScale = Vector3.zero;
		TweenParms param = new TweenParms().Prop("localScale", Vector3.one);
		HOTween.To(this.ProgressLabel.gameObject.transform.parent, speed, param);
	}

	private IEnumerator AnimateProgressBar()
	{
		GameObject slider = SkillXpProgressBar.ProgressBar.Slider.foreground.gameObject;

		xpToRemove = battleOutcome.skillXpEarned;

		int skillPointsEarnedInBattle = skillPoints.SkillPointsEarnedInSession();

		// Runs one pass more than the points gained. With 2 points, pass 0 fills the rest of the
		// old bar, passes 1 and 2 each announce a point and refill, and pass 2 stops at
		// percentageComplete.
		for(int i = 0; i < skillPointsEarnedInBattle + 1; i++)
		{
			if(i == 0)
			{
				DisplaySkillXpIncrease(i, skillPointsEarnedInBattle);
			}
			else
			{
				SkillPointIncrease();
				yield return new WaitForSeconds(2.0f);
				// The fade finishes 0.15 s into the following one-second wait, before the loop
				// advances i, so the callback reads this pass's index; it restores the empty
				// target icon and refills the bar.
				TweenAlpha.Begin(slider, 0.15f, 0).onFinished = (tween) => 
				{
					this.SkillXpProgressBar.TooIconName = "Icon_SkillPoint_empty";
					this.SkillXpProgressBar.UpdateSprites();

					DisplaySkillXpIncrease(i, skillPointsEarnedInBattle);					
				};
			}

			yield return new WaitForSeconds(1.0f);
		}

		yield return new WaitForSeconds(3.0f);

		SlideComplete = true;
    }

	private void DisplaySkillXpIncrease(int loopPos, int skillPointsEarnedInBattle)
	{
		int currentSkillPoint = skillPoints.PreviousTotalEarnedSkillPoints + loopPos;
		SkillPointProgressBarText(currentSkillPoint);
		CountRemainingSkillXp(currentSkillPoint, loopPos);
        
        int previousSkillXp = this.skillPoints.PreviousSkillXp;
        // Passes before the last fill the whole bar and the last stops at the current fraction;
        // only pass 0 starts from the pre-battle XP, and later passes start empty.
        float percentage = loopPos == skillPointsEarnedInBattle ? percentageComplete : 1.0f;
        float previousPercentage = loopPos == 0 ? skillPoints.GetSkillXpPercentageComplete(currentSkillPoint, previousSkillXp) : 0.0f;
		ProgressBar(percentage, previousPercentage);		
	}

	private void CountRemainingSkillXp(int currentSkillPoint, int loopPos)
	{
		if(this.remainingXpUntilNextSkillPoint != null && skillPoints.CanEarnMoreSkillPoints())
		{
			int currentMaxXp = skillPoints.GetSkillXpRequiredForSkillPoint(currentSkillPoint + 1);

			//If we are at the 1st loop. Take away previous skill xp to calc remaining.
			int previousSkillXp = loopPos == 0 ? this.skillPoints.PreviousSkillXp : 0;

			int totalMaxXp = currentMaxXp - previousSkillXp;
			// Example: requirement 100, pre-battle XP 30, 90 earned gives totalMaxXp 70 and
			// remainingXp -20. So 20 carries to the next pass and this label counts to 0; with a
			// next requirement of 150, the next pass gives 130.
			int remainingXp = totalMaxXp - xpToRemove;

			if(remainingXp < 0)
			{
				xpToRemove = (-remainingXp);
				remainingXp = 0;
			}
			else
			{
				xpToRemove = 0;
			}

			this.animate.Count(this.remainingXpUntilNextSkillPoint, totalMaxXp, remainingXp, 2.0f);
		}
	}

	private void ProgressBar(float percentage, float previousPercentage)
	{	
		if(this.SkillXpProgressBar != null)
		{
			// Snaps to the start value and makes the slider opaque again, undoing the previous
			// pass's fade, before animating to the target.
			this.SkillXpProgressBar.SetValueInstantly(previousPercentage);
			
			GameObject slider = SkillXpProgressBar.ProgressBar.Slider.foreground.gameObject;
			
			TweenAlpha.Begin(slider, 0, 1);

			this.SkillXpProgressBar.SetValueAnimate(percentage);
		}
	}

	private void SkillPointIncrease()
	{
		SoundEngine.PostEvent("temple_select");

		string progressText = Lang.GetString("New_Skill_Point");
		ProgressLabel.text = progressText;

		AnimateText(0.25f);

		this.SkillXpProgressBar.TooIconName = "Icon_SkillPoint";
		this.SkillXpProgressBar.UpdateSprites();

		Transform skillPointTransform = this.SkillXpProgressBar.TooIcon.gameObject.transform;
		// The original scale is kept so the icon can shrink back to it from the 65x enlargement
		// over 0.25 s.
		Vector3 tempScale = skillPointTransform.localScale;
		skillPointTransform.localScale = new Vector3(65, 65, 1);

		HOTween.To(skillPointTransform, 0.25f, new TweenParms().Prop("localScale", tempScale));
	}
}
