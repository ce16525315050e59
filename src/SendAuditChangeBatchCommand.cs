/*
 * Sends a batch of audit changes to the server in one PERFORM_AUDITCHANGE request. The changes are
 * copied into the request at construction. The expiry is the current time plus the given timeout,
 * which replaces the default, and ToString appends the batch size for logs.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class SendAuditChangeBatchCommand : RpcCommand
{
	private ReqAuditChange _reqAuditChange;
	public int _timeout = 0;

	public SendAuditChangeBatchCommand(List<BaseAuditChange> changes, int auditBatchId, int timeout)
	{
		_reqAuditChange = new ReqAuditChange();
		_reqAuditChange.auditChanges.AddRange(changes);
		_timeout = timeout;
	}

	public override BaseReq buildReq()
	{
		var baseReq = new BaseReq();
		baseReq.type = ReqRepType.PERFORM_AUDITCHANGE;
		baseReq.reqAuditChange = _reqAuditChange;
		return baseReq;
	}

	public override DateTime calculateExpiryAt()
	{
		return DateTime.Now.AddMilliseconds(_timeout);
	}

	protected override void HandleMocked()
	{
		var baseResp = new BaseResp();
		onSuccess(baseResp);
	}

	public override string ToString()
	{
		return base.ToString() + " (" + _reqAuditChange.auditChanges.Count + ")";
	}
}
