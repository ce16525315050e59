/*
 * Pairs an RPC command with its response, or with no response, and a timestamp, so the exchange
 * can be shown as one line of text.
 */
using System;
using com.torvinex.panda.proto;

/// <summary>
/// An immutable representation of a command and it's response
/// </summary>
public struct RpcResponsePair
{
    private RpcCommand command;
    private BaseResp resp;
    private DateTime time;

    public RpcResponsePair(RpcCommand command, BaseResp resp, DateTime time)
    {
        this.command = command;
        this.resp = resp;
        this.time = time;
    }

    public override string ToString()
    {
        string result = command.ToString();

        // A null response marks a command that was sent but has no reply recorded yet.
        if (resp != null)
        {
            result = result + " Response: " + resp.status;
        }
        else
        {
            result = result + " Sent";
        }
        
        // Time parts are not zero-padded. For example, 09:05:03.007 prints as "9:5:3.7".
        result = result + " at " + time.Hour + ":" + time.Minute + ":" + time.Second + "." + time.Millisecond;

        return result;
    }
}
