/*
 * Fills one clan leaderboard row from a ClanLeaderboardTO and keeps its countdown label current.
 * SetClan writes the name, score, rank, level, member count, war stats, flag and context button,
 * stores the contest finish time, then refreshes the countdown once; Update refreshes it again
 * every frame. A finishAt of 0 or -1 means there is no countdown, and the label is hidden. Closing
 * the context button is passed on to onClose, which the owning container assigns.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class LeaderboardClanItem : MonoBehaviour 
{
	public UILabel nameLabel;
	public UILabel trophiesLabel;
	public UILabel rankLabel;
	public SimpleLabelSymbol levelLabel;
	public ClanFlagSymbol flag;
    public UILabel clanStatusLabel;
	public UILabel numMembersLabel;
	public MoreClanInfoButtonSymbol button;
	public Action onClose;
	public UILabel countdownLabel;
    public ScaleToFitUISprite scoreSprite;
    public UILabel WarsWonLabel;
    public UILabel WarStreakLabel;
	
	/// <summary>
	/// Stays -1 until SetClan copies a finish time from a contest that is not war dependent.
	/// </summary>
	public long finishAt = -1L;

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		UpdateCountdown();
	}

	public void HideCountDownLabel(){
		if(countdownLabel != null)
		{
			countdownLabel.alpha = 0;
		}
	}

    public void SetClan(ClanLeaderboardTO clan, int rank, ContestHelper contest) 
	{
		nameLabel.text = clan.name;
        trophiesLabel.text = "" + clan.score;
		
		if (rank != 0) {
			// The "00" format pads to two digits, so rank 7 shows "07" while 123 stays "123".
			rankLabel.text = rank.ToString("00");
		} else {
			rankLabel.text = "";
		}
		
		levelLabel.SetText("" + clan.level);
        if (clanStatusLabel != null)
        {
            clanStatusLabel.text = Clan.GetClanTypeLocalised(clan.clanSettings.clanType);
        }

        if (numMembersLabel != null)
        {
            numMembersLabel.text = clan.memberCount + " / " + GameManager.instance.gameConfig.globalSettings.maxMembersPerClan;
        }

        if (flag) 
		{
			// Rank 0 also passes this check, so unranked rows show a flag too.
			if (rank <= 10) 
			{
				flag.gameObject.SetActive(true);
				flag.SetClanSettingsAndId(clan.id, clan.clanSettings.flagSetting);
			} 
			else 
			{
				flag.gameObject.SetActive(false);
			}
		}
        if (button != null)
        { 
            button.SetClan(clan, ClanJoinType.Leaderboard);
            button.leftAligned = true;
            button.closeCallback = OnContextButtonClose;
        }
        if (WarsWonLabel)
        {
            WarsWonLabel.text = Clan.GetWarWinTotalString(clan.warsWon, clan.warsFought);
        }
    
        if (WarStreakLabel)
        {
            WarStreakLabel.text = Clan.GetWarStreakString(clan.warStreak, clan.warBestStreak);
        }
        if (contest!=null)
        {
            if(!contest.IsWarDependentContest())
            {
                // For war-dependent contests, finishAt keeps its earlier value, which is -1 on a
                // fresh row.
                this.finishAt = clan.finishAt;
            }
            if (scoreSprite != null)
            {
                scoreSprite.SetSprite(contest.template.contestIconPoints);
            }
        }

		UpdateCountdown();
	}
	
	private void UpdateCountdown()
	{
		// Skipped while the label is active but not visible, so it is not re-formatted every
		// frame off screen.
		if (countdownLabel != null && (countdownLabel.isVisible || !countdownLabel.gameObject.activeSelf)) 
		{
			// Recomputed on each call, so the label appears or disappears as soon as finishAt
			// changes.
			bool visible = finishAt != 0 && finishAt != -1;
			countdownLabel.gameObject.SetActive(visible);
			
			if (visible)
			{
				// The difference is divided by 1000 before formatting, so 90500 left becomes 90.
				long timeLeft = this.finishAt - ServerTime.GetInstance().GetCurrentTimeLong();
				if (timeLeft > 0L) 
				{
					countdownLabel.text = Lang.GetString("ContestLeaderboardClanTimeRemaining", new Dictionary<string, string>{
						{ "timeRemaining", DateUtils.CreateFriendlyTimeSpanString( (int)(timeLeft / 1000L) ) },
					});
				}
				else
				{
					countdownLabel.text = Lang.GetString("ContestLeaderboardClanFinished");
				}
			}
		}
	}
	
	private void OnContextButtonClose() 
	{
		if (onClose != null) {
			onClose();
		}
	}
	
	private void OnDestroy() {
		// Drops the container's callback so the destroyed row no longer holds it.
		onClose = null;
	}
}
