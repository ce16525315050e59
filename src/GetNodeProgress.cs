/// <summary>
/// Sends a node-progress request that carries no parameters; it has no mocked or custom response
/// handling of its own.
/// </summary>
public class GetNodeProgress : RpcCommand
{
	public GetNodeProgress()
	{
	}

	public override com.torvinex.panda.proto.BaseReq buildReq()
	{
		com.torvinex.panda.proto.ReqGetNodeProgress reqGetNodeProgress = new com.torvinex.panda.proto.ReqGetNodeProgress();

		com.torvinex.panda.proto.BaseReq BaseReq = new com.torvinex.panda.proto.BaseReq();
		BaseReq.type = com.torvinex.panda.proto.ReqRepType.REQ_GET_NODE_PROGRESS;
		BaseReq.reqGetNodeProgress = reqGetNodeProgress;
		return BaseReq;
	}
}
