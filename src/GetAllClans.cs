/*
 * Builds the RPC request for all clans and, when mocked, answers itself with an OK response
 * listing fake clans.
 */
using com.torvinex.panda.proto;

public class GetAllClans : RpcCommand
{
	public GetAllClans() : base() {}
	
	public override BaseReq buildReq()
	{
		ReqGetAllClans getAllClans = new ReqGetAllClans();
		
		return new BaseReq {
			type = ReqRepType.GET_ALL_CLANS,
			reqGetAllClans = getAllClans
		};
	}
	
	protected override void HandleMocked()
	{
		RespGetAllClans respGetAllClans = new RespGetAllClans();
		// The mock returns twenty clans with trophies rising by 1000, so clan 0 has 0 and clan 19
		// has 19000.
		for (int i = 0; i < 20; i++) {
			ClanTO clanTO = new ClanTO();
			clanTO.name = "Fake Clan " + i;
			clanTO.trophies = i * 1000;
			respGetAllClans.clans.Add(clanTO);
		}
		
		BaseResp baseResp = new BaseResp();
		baseResp.status = ReqRepStatus.OK;
		baseResp.respGetAllClans = respGetAllClans;
		
		onSuccess(baseResp);
	}
}
