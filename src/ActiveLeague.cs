/*
 * Asks the server to settle the player's league once its time has run out, throttled to one
 * request per minute through lastNudgedRewardTime.
 */
using System;
using com.torvinex.panda.proto;

public class ActiveLeague
{
	public UserProfile profile;
	private LeagueTemplate leagueTemplate;
	private DateTime lastNudgedRewardTime = DateTime.MinValue;

	public ActiveLeague(UserProfile profile)
	{
		this.profile = profile;
		this.leagueTemplate = profile.GetLeagueTemplate();
	}

	public bool CanNudge()
	{
		double minGap = (DateTime.Now - lastNudgedRewardTime).TotalMinutes;
		// Requires strictly more than one minute; the DateTime.MinValue start lets the first nudge
		// through.
		return minGap > 1;
	}

	public void NudgeServerToFinishLeagueIfRequired()
	{	
		if(profile.IsInLeague() && profile.GetLeagueTimeRemaining() < TimeSpan.Zero && CanNudge())
		{
			ValidateEndOfLeague vc = new ValidateEndOfLeague();
			vc.execute();
			lastNudgedRewardTime = DateTime.Now; // prevent spam
			
			GameManager.instance.SendCachedAuditChanges(); // very important to mop up changes from server within
		}
	}
}
