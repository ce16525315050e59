/*
 * Records when troops were requested in the player's profile, using server-adjusted time, and
 * tracks an analytics event. It then marks the supplied audit change as an empty REQUEST_TROOPS
 * change.
 */
using com.torvinex.panda.proto;
using System;

public class RequestTroopsCommand : AuditChangeCommand {	
	public RequestTroopsCommand() {}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
        Analytics.TrackEvent("Clan.TroopRequested");

        // track time of request
        DateTime serverTime = ServerTime.GetInstance().GetCurrentTime();
        GameManager.instance.profile.LastTroopRequestTime = serverTime;

		var requestTroops = new RequestTroopsAuditChange();

		baseAuditChange.type = AuditChangeType.REQUEST_TROOPS;
        baseAuditChange.requestTroops = requestTroops;
	}
}
