/*
 * Asks the server to create a clan with the given name and optional settings, and to make the
 * player a member. When mocked, it builds a clan response with fixed values, passes it to the
 * success handler and then fills in `CreatedClan` locally.
 */
using com.torvinex.panda.proto;

/// <summary>
/// Creates a command to create a clan and then join the clan for the player.
/// </summary>
public class CreateAndJoinClan : RpcCommand
{
	public string clanName;
	public AllianceSettings clanSettings;
	
	public Clan CreatedClan;
	
	public CreateAndJoinClan(string clanName, AllianceSettings settings = null)
	{
		this.clanName = clanName;
		this.clanSettings = settings;
	}
	
	public override BaseReq buildReq()
	{
		// The analytics event is sent every time the request is built, before any server reply.
		Analytics.TrackEvent("Clan.Created");
		ClanSettingsTO settingTransferObject = null;

		// With no settings, the request carries null `clanSettings`.
		if (clanSettings != null)
		{
			settingTransferObject = clanSettings.GetTO();
		}

		var request = new ReqCreateClan
		{
			name = clanName,
			clanSettings = settingTransferObject
		};
		
		var baseRequest = new BaseReq
		{
			type = ReqRepType.createclan,
			reqCreateClan = request,
		};
		
		return baseRequest;
	}
	
	protected override void HandleMocked ()
	{
		var createResponse = new RespCreateClan();
		
		createResponse.clan = new ClanTO();
		createResponse.clan.name = clanName;
		createResponse.clan.trophies = 9;
		
		var member = new ClanMemberTO();
		member.name = "mock";
		member.clide = "mock";
		member.trophies = 9;
		
		this.response = new BaseResp();
		response.status = ReqRepStatus.OK;
		response.respCreateClan = createResponse;
		// The success handler runs before `CreatedClan` is assigned below. Code reached from it
		// still sees the field's earlier value.
		onResponseSuccess(response);
		
		this.CreatedClan = new Clan();
		CreatedClan.clanName = clanName;
		CreatedClan.ClanSettings = clanSettings;
	}
}
