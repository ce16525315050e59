/*
 * Base class for a request and response call to the server. execute starts an optional analytics
 * timer, then either fakes a success under mocked comms or builds, stamps and sends the request
 * with this object as the reply listener. A reply reaches onResponse straight from
 * OnNetworkResponse when the request manager runs on the main thread. Otherwise a coroutine polls
 * until the inherited response field is set. onResponse runs the shared steps first, then routes
 * to success, error or a game restart.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public abstract class RpcCommand : ServerCommand
{
	public delegate void onRespondedDelegate(BaseResp response);
	public delegate void onSuccessDelegate(BaseResp response);
	public delegate void onErrorDelegate(BaseResp response);
	public delegate void onOfflineDelegate();
	
	/// <summary>
	/// Optional callbacks set by callers. onResponded fires for every response that reaches
	/// onResponse, before routing, while onSuccess and onError fire only on the branch that is
	/// chosen.
	/// </summary>
	public onRespondedDelegate onResponded;
	public onSuccessDelegate onSuccess;
	public onErrorDelegate onError;

	// Handle to the request, for cancellation
	private com.torvinex.network.INetworkCall call;

	protected RpcCommand() { }

	/// <summary>
	/// Subclasses return the request body, and SendRequest then adds the content version,
	/// timestamps and login fields that every call shares.
	/// </summary>
	public abstract BaseReq buildReq();

	/// <summary>
	/// A non-null name makes execute start an analytics timer and onResponse end it under that
	/// name, so the same string must be returned both times.
	/// </summary>
	public virtual string analyticsTimer()
	{
		return null;
	}

	public virtual void onResponse(BaseResp response)
	{
		if (response.status != ReqRepStatus.OK)
		{
			string log = String.Format("Not OK response received,  status:{0}  type:{1}  id:{2}  errorCode:{3}  errorMessage:{4}",
				response.status, response.type, response.id, response.errorCode, response.errorMessage);

			Logger.WarnCh(LogChannels.Comms, log);
		}

		if (analyticsTimer() != null)
		{
			AnalyticsTimer.End(analyticsTimer());
		}

        if (messages != null && messages.Count > 0)
        {
            foreach (com.torvinex.network.proto.SystemMessageTO message in messages)
            {
                GameManager.instance.sysMsgManager.receiveMessage(message.text, message.expiry);
            }
        }

		GameManager.instance.getRequestManager().OnRpcBaseResponse(response);

		if (onResponded != null)
		{
			Logger.DebugCh(LogChannels.Comms, "on responsded");
			onResponded(response);
		}

		// Gateway status is checked before response status, so maintenance, forced upgrade or
		// denial wins even over an OK response. Only when none of these applies does the status
		// choose success, reload, duplicate login, content reload or error.
		if (Constants.CommsTestUnderMaintaince || gatewayStatus == com.torvinex.network.proto.GatewayStatus.MAINTENANCE)
		{
            ErrorCodeDetails details = ErrorCodeDetails.CreateDetails(ErrorCode.SERVER_MAINTENANCE_MODE);
            if (messages.Count > 0)
            {
                com.torvinex.network.proto.SystemMessageTO message = messages[0];
                if (message != null)
                {
                    details.SetOverrideText(message.text);
                }
            }

            GameManager.instance.RestartDueToError("Game under maintaince", false, details);
		}
		else if (gatewayStatus == com.torvinex.network.proto.GatewayStatus.GW_FORCE_UPGRADE)
		{
			Logger.InfoCh(LogChannels.Comms, "GW Forced upgrade");
			GameManager.instance.GotoLogin();
		}
		else if (gatewayStatus == com.torvinex.network.proto.GatewayStatus.DENIED)
		{
			Logger.InfoCh(LogChannels.Comms, "GW Denied");

            ErrorCodeDetails details = ErrorCodeDetails.CreateDetails(ErrorCode.FORBIDDEN);
            if (messages.Count > 0)
            {
                com.torvinex.network.proto.SystemMessageTO message = messages[0];
                if (message != null)
                {
                    details.SetOverrideText(message.text);
                }
            }

			GameManager.instance.RestartDueToError("Access Denied", false, details);
		}
		else if (response.status == ReqRepStatus.OK)
		{
			onResponseSuccess(response);
		}
		else if (response.status == ReqRepStatus.CONFLICT)
		{
			GameManager.instance.RestartDueToError("Server asked to reload game...", false, ErrorCodeDetails.CreateDetails(ErrorCode.SERVER_FORCE_RELOAD));
		}
		else if (response.status == ReqRepStatus.NOT_ACCEPTABLE)
		{
			Logger.WarnCh(LogChannels.Errors, "You have logged in on another device");
			GameManager.instance.RestartDueToError("You have logged in on another device", false, ErrorCodeDetails.CreateDetails(ErrorCode.MULTIPLE_LOGIN));
		}
		else if (response.status == ReqRepStatus.GONE)
		{
			GameManager.instance.RestartDueToError("Content Version Reload", false, ErrorCodeDetails.CreateDetails(ErrorCode.CONTENT_VERSION_RELOAD));
		}
		else
		{
			onResponseError(response);
		}
	}

	protected virtual void onResponseSuccess(BaseResp response)
	{
		if (onSuccess != null)
		{
			onSuccess(response);
		}
	}

	protected virtual void onResponseError(BaseResp response)
	{
		// An exception thrown by the caller's onError is caught and logged here, so a failing
		// callback does not escape onResponse.
		try
		{
			if (onError != null)
			{
				onError(response);
			}
			else
			{
				string message = "Unhandled RPC Command: "+this+" error: "+response.status+", code: "+response.errorCode;
				// The server error code is attached as a named parameter only when it differs from
				// ErrorCode.OK; otherwise only the status and message are logged.
				if (response.errorCode != (int)ErrorCode.OK)
				{
					Logger.ErrorCh(LogChannels.Comms, response.status, message,
						new NamedErrorParameter
					{
						name = "serverErrorCode",
						value = string.Empty + response.errorCode
					});
				}
				else
				{
					Logger.ErrorCh(LogChannels.Comms, response.status, message);
				}
			}
		}
		catch(Exception e)
		{
			Logger.ErrorCh(LogChannels.Comms, response.status, new string[]{"Error Calling Fail Callback For "+this+" : "+e});
		}
	}
	
	public override void execute()
	{
		if (analyticsTimer() != null)
		{
			AnalyticsTimer.Start(analyticsTimer());
		}

		if (GameManager.instance.mockedComms)
		{
			// Support disabling the rpc, main use is for UI testing
			HandleMocked ();
		}
		else
		{
			SendRequest();
		}
	}

	protected virtual void HandleMocked()
	{
		Logger.WarnCh(LogChannels.Comms, "Mocked Comms support not implemented for " + this);
		// The blank response goes straight to onResponseSuccess and skips onResponse, so
		// onResponded, system messages and the end of the analytics timer do not run.
		onResponseSuccess(new BaseResp());
	}

	protected virtual void SendRequest()
	{
		BaseReq request = buildReq ();
		request.contentVersion = GameManager.instance.gameConfig.getVersion();
		request.contentTimestamp = GameManager.instance.contentTime;
		request.simulateProductionMode = GameManager.instance.outOfSyncTolerable;

		// We use timestamp and UUID to prevent replay attacks
		request.timestamp = DateUtils.DateTimeToUnixMSTimestamp(DateTime.UtcNow);
		// The device UUID field is derived from the same timestamp, so both values change on every
		// send.
		request.deviceUUID = ChecksumAlgorithm.Checksum(request.timestamp);

		// by adding the last global chat id, the server will send down any chats up to and including this id
		request.lastGlobalChatId = GameManager.instance.GetLastGlobalChatId();

		GameManager gm = GameManager.instance;

		if (gm.profile != null && gm.profile.lastLoginTime > 0)
		{
			request.lastLoginTime = gm.profile.lastLoginTime;
		}

		// Passing this registers the command as the listener whose OnNetworkResponse receives the
		// reply, and the returned handle is kept for Cancel.
		call = gm.sendRpcRequest(request, this);

		// A null handle means the send failed. It is logged and no response handling is scheduled,
		// so no callback fires for this command.
		if (call == null)
		{
			Logger.ErrorCh(LogChannels.Comms, ErrorCode.REQUEST_ERROR, "Error sending RPC Request", new NamedErrorParameter { name = "RpcRequestType", value = string.Empty + request.type });
		}
		else if (!gm.getRequestManager().RunsOnMainThread())
		{
			// Note that if request manager is on main thread,
			// the request will have been handled immediately
			GameManager.instance.GetCoroutineHelper().StartCoroutine(waitForAndHandleResponse(this));
		}
	}

	public void Cancel()
	{
		if (call != null)
		{
			call.Cancel();
		}
	}

	public override void OnNetworkResponse(com.torvinex.network.NetworkResponse message)
	{
		// The base call parses the payload into response, or throws on a gateway retry, in which
		// case nothing below runs.
		base.OnNetworkResponse(message);

		// Note that if request manager is on main thread,
		// the request will have been handled immediately
		if (response != null && GameManager.instance.getRequestManager().RunsOnMainThread())
		{
			onResponse(response);
		}
	}

	/// <summary>
	/// Yields once per frame while the response is still null and then handles it; if no response
	/// ever arrives, the coroutine keeps polling.
	/// </summary>
	private System.Collections.IEnumerator waitForAndHandleResponse(ServerCommand cmd)
	{
		while (cmd.response == null)
		{
			yield return cmd;
		}
		onResponse(cmd.response);
	}
}
