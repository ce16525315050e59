using com.torvinex.panda.proto;

/// <summary>
/// Asks to join a clan by id. Local clan state is cleared before the request is queued.
/// </summary>
public class RequestJoinClanCommand : AuditChangeCommand {	
	private string clanId;
	
	public RequestJoinClanCommand(string clanId)
	{
		this.clanId = clanId;
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
        // ensure we do not show joined clan feed items if we double tap request to join
        GameManager.instance.FeedCollection.ClearClan();

        // Leaving first means a repeated join request starts from an empty clan state.
        GameManager.instance.profile.LeaveClan();

		var requestClan = new RequestJoinClan();
		requestClan.clanId = clanId;

		baseAuditChange.type = AuditChangeType.REQUEST_JOIN_CLAN;
        baseAuditChange.requestJoinClan = requestClan;
	}
}
