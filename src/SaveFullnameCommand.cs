/*
 * Sends the player's full name to the server as an RPC. buildReq wraps the stored name in a
 * SAVE_FULLNAME request, and HandleMocked answers locally by passing an empty OK response to the
 * success handler.
 */
using com.torvinex.panda.proto;

public class SaveFullnameCommand : RpcCommand
{
	private string fullname;

	public SaveFullnameCommand(string fullname)
	{
		this.fullname = fullname;
	}

	public override BaseReq buildReq()
	{
		ReqSaveFullName reqSaveFullName = new ReqSaveFullName();
		reqSaveFullName.name = fullname;

		BaseReq baseReq = new BaseReq();
		baseReq.type = ReqRepType.SAVE_FULLNAME;
		baseReq.reqSaveFullName = reqSaveFullName;

		return baseReq;
	}

	protected override void HandleMocked()
	{
		BaseResp baseResp = new BaseResp();
		baseResp.status = ReqRepStatus.OK;

		RespSaveFullName respSaveFullName = new RespSaveFullName();
		baseResp.respSaveFullName = respSaveFullName;

		this.onResponseSuccess(baseResp);
	}
}
