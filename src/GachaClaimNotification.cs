/*
 * Notification tied to one gacha, looked up by id in the game config. Its event time is the moment
 * that gacha recharges after its last claim, as long as that moment has not yet passed by server
 * time; otherwise it is DateTime.MaxValue. The notification counts as enabled only while a
 * matching gacha template is found.
 */
using System;
using com.torvinex.panda.proto;

internal class GachaClaimNotification : Notification
{
	private string gachaId;

	private GachaTemplate _cachedGachaTemplate = null;
	
	public GachaClaimNotification(NotificationTemplate template, string gachaId): base(template)
	{
		this.gachaId = gachaId;
	}

	/// <summary>
	/// Lazily scans every configured gacha and keeps the last one whose id matches; the scan is
	/// skipped while no profile exists and is retried on each access until a match is cached.
	/// </summary>
	private GachaTemplate gachaTemplate
	{
		get
		{
			if (_cachedGachaTemplate == null && GameManager.instance.profile != null)
			{
				foreach (GachaTemplate gachaTemplate in GameManager.instance.gameConfig.gachas)
				{
					if (gachaTemplate.id == gachaId)
					{
						_cachedGachaTemplate = gachaTemplate;
					}
				}
			}
			
			return _cachedGachaTemplate;
		}
	}

	/// <summary>
	/// Recharge moment is last claim plus rechargeTimeSeconds, e.g. claimed at 10:00 with 3600 s
	/// gives 11:00; at server time 10:30 that is returned, at 11:30 MaxValue stays.
	/// </summary>
	protected override DateTime getEventTime()
    {
    	var EnergyRechargeTime = DateTime.MaxValue;
		if (gachaTemplate != null)
        {
   			UserProfile profile = GameManager.instance.profile;
        	
        	if (profile != null)
        	{
        		GachaClaimDetails claimDetails = profile.GetGachaClaimDetailsForId(gachaId);

        		if (claimDetails != null)
        		{
					DateTime LastClaimed = DateUtils.UnixTimeStampToDateTime(claimDetails.GetLastClaimedTime());
						
	            	LastClaimed = LastClaimed.AddSeconds(gachaTemplate.rechargeTimeSeconds);
	            	
		            // A recharge moment equal to the current server time still counts as upcoming,
		            // because the comparison is >= 0.
		            if (LastClaimed.CompareTo( ServerTime.GetInstance().GetCurrentTime() ) >= 0)
		            {
		            	EnergyRechargeTime = LastClaimed;	
		            }
		   		}
		    }
		}
		
		return EnergyRechargeTime;
    }

	/// <summary>
	/// Depends only on the gacha lookup; a missing profile or claim record does not disable it.
	/// </summary>
	protected override bool IsEnabled
	{
		get
		{
			return !(gachaTemplate == null);
		}
	}	
}
