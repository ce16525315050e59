/*
 * Base class for commands whose replies arrive through OnNetworkResponse. That method turns a
 * reply into the public response field. Gateway errors and parse failures become a synthesized
 * SERVER_ERROR response, while other replies also store the gateway status and system messages. A
 * non-null response marks completion. Expiry defaults to forty seconds from now and the target
 * service to gameservice, and both can be overridden.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public abstract class ServerCommand : com.torvinex.network.INetworkResponseListener
{
    // 40 secs
    public static int COMMAND_TIMEOUT = 40000;

    protected PersistenceSerializer serializer = new PersistenceSerializer();
    private int sequenceId = 0;
    /// <summary>
    /// Stays null until a reply has been processed; the polling coroutine in RpcCommand relies on
    /// this to know when to handle the reply.
    /// </summary>
    public BaseResp response = null;
    /// <summary>
    /// These two are assigned only when the gateway status is neither SERVER_ERROR nor
    /// CONTENT_GET_FAILED. On those two statuses they keep their earlier values, which for messages
    /// starts as null.
    /// </summary>
    public List<com.torvinex.network.proto.SystemMessageTO> messages = null;
    public com.torvinex.network.proto.GatewayStatus gatewayStatus;

    // --------------------------------------------
    // CONSTANTS
    // --------------------------------------------
    private static bool ServerCommandDebuggingEnabled = false;
    private static string STRING_ID = typeof(ServerCommand).Name;

    // --------------------------------------------
    // PUBLIC METHODS
    // --------------------------------------------
    protected ServerCommand()
    {

    }

    /*
	 * Reply callback
	 * 
	 */
    public virtual void OnNetworkResponse(com.torvinex.network.NetworkResponse message)
    {
        // A retry status throws before response is set, so response stays null and the payload is
        // not parsed.
        if (message.header.status == com.torvinex.network.proto.GatewayStatus.RETRY)
        {
            // Note: We must not parse the (proto) message, thus:
            throw new com.torvinex.network.ReceiveMsgException("Gateway wait and retry");
        }

        try
        {
            if (message.header.status == com.torvinex.network.proto.GatewayStatus.SERVER_ERROR)
            {
                Logger.ErrorCh(LogChannels.Comms, ErrorCode.REQUEST_ERROR, "Gateway Error");
                response = new BaseResp();
                response.status = ReqRepStatus.SERVER_ERROR;
            }
            else if (message.header.status == com.torvinex.network.proto.GatewayStatus.CONTENT_GET_FAILED)
            {
                Logger.ErrorCh(LogChannels.Comms, ErrorCode.GW_NO_HTTP, "Gateway No HTTP Response");
                response = new BaseResp();
                response.status = ReqRepStatus.SERVER_ERROR;
            }
            else
            {
                // A newer version announced in the header is stored globally; a null value leaves
                // the earlier one in place.
                if (message.header.newversion != null)
                {
                    GameManager.instance.remoteVersionInfo = message.header.newversion;
                }

                gatewayStatus = message.header.status;
                messages = message.header.messages;
                response = GameManager.instance.getRequestManager().getExternalizer().Parse<BaseResp>(message.payload);

                //  Debug save response
                string filename = StringUtils.CreateString(
                    STRING_ID, 
                    "success-message-",
                    "success-message-" + message.header.timestamp + "-" + message.header.tokenid + ".bytes"
                );
                DumpServerCommandResponse(filename, message);
            }
        }
        catch (Exception e)
        {
            // Any exception during parsing ends up here and becomes a SERVER_ERROR response, so
            // listeners still get a non-null response to act on.
            Logger.ErrorCh(LogChannels.Comms, ErrorCode.REQUEST_ERROR, "Failed to parse message: " + e.Message);
            Logger.DebugCh(LogChannels.Comms, "Written payload to 'failed-message.bytes'");
            string filename = StringUtils.CreateString(
                STRING_ID, 
                "failed-message-", 
                message.header.timestamp.ToString(),
                "-" + message.header.tokenid,
                ".bytes"
            );
            DumpServerCommandResponse(filename, message);


            response = new BaseResp();
            response.status = ReqRepStatus.SERVER_ERROR;
        }
    }

    private static void DumpServerCommandResponse(string filename, com.torvinex.network.NetworkResponse message)
    {
    }
    
    public virtual string getToService()
    {
        return "gameservice";
    }

    public virtual int TimeoutMilliseconds
    {
        get { return -1; }
    }

    /// <summary>
    /// For example, a command whose expiry is calculated at 12:00:00 expires at 12:00:40 unless
    /// this method is overridden.
    /// </summary>
    public virtual DateTime calculateExpiryAt()
    {
        return DateTime.Now.AddMilliseconds(COMMAND_TIMEOUT);
    }

    public abstract void execute();
}
