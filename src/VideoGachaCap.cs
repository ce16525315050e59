/*
 * Enforces a rolling cap of AmountOfVideos views per OverPeriodOfHour hours. Its shared state is
 * the claim-time list held on the player profile. RecordVideoWatched appends the current server
 * time. CanUserViewMoreVideos prunes expired entries only when the cap looks reached, then
 * compares the count. With no profile, nothing is recorded and more views are refused.
 */
using System.Collections.Generic;
using System;

public class VideoGachaCap
{
	/// <summary>
	/// How many videos can be viewed in a time period
	/// </summary>
	public int AmountOfVideos { private get; set; }

	/// <summary>
	/// the time period in hours
	/// </summary>
	public float OverPeriodOfHour { private get; set; }

	//-------------------------------------------------

	public virtual List<long> GetVideoGachaClaimTimes()
	{
		if (GameManager.instance.profile != null)
		{
			return GameManager.instance.profile.VideoGachaClaimTimes;
		}

		return null;
	}

	//-------------------------------------------------

	public void RecordVideoWatched()
	{
		List<long> times = GetVideoGachaClaimTimes();
		if (times != null)
		{
			long now = ServerTime.GetInstance().GetCurrentTimeLong();
			times.Add(now);
		}
	}

	//-------------------------------------------------

	public bool CanUserViewMoreVideos ()
	{
		List<long> times = GetVideoGachaClaimTimes();
		if (times != null)
		{
			// Below the cap the answer is already yes, so pruning is skipped.
			if (times.Count >= AmountOfVideos)
			{
				ValidateGachaClaimTimes ();
			}

			// If the cap was never configured, AmountOfVideos is 0 and this is always false.
			return times.Count < AmountOfVideos;
		}

		return false;
	}

	//-------------------------------------------------

	private void ValidateGachaClaimTimes ()
	{
		double minutes = Convert.ToDouble(OverPeriodOfHour * 60);
		// Example: 24 hours gives 1440 minutes, which is 86,400,000 ms; stored times and now are
		// compared in the same unit.
		long periodDurationMs = Convert.ToInt64(TimeSpan.FromMinutes(minutes).TotalMilliseconds);
		long now = ServerTime.GetInstance().GetCurrentTimeLong();

		List<long> times = GetVideoGachaClaimTimes();
		// Walks backwards so RemoveAt does not shift entries that are still unvisited.
		for(int i = times.Count - 1 ; i >= 0 ; --i)
		{
			long endTime = times[i] + periodDurationMs;
			// Example: with a one-hour period, a claim at 0 is dropped once now exceeds 3,600,000.
			if(endTime < now)
			{
				times.RemoveAt(i);
			}
		}
	}
}
