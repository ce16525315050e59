/*
 * Builds the request that links a Facebook ID and an email to the user, wrapped in a typed
 * envelope for the user service RPC call.
 */
using com.torvinex.panda.proto;

public class AttachFacebookCommand : UserServiceRpcCommand
{
    private string facebookId = null;
    private string email = null;

    public AttachFacebookCommand(string facebookId, string accessToken, string email)
    {
        this.facebookId = facebookId;
        this.email = email;
    }

    public override BaseReq buildReq()
    {
        var reqAttachFacebook = new ReqAttachFacebook();
        reqAttachFacebook.facebookId = facebookId;
        reqAttachFacebook.email = email;

        var req = new BaseReq();
        // The type tag tells the receiver which payload field to read, so it must match the field
        // set on the next line.
        req.type = ReqRepType.REQ_ATTACH_FACEBOOK;
        req.reqAttachFacebook = reqAttachFacebook;

        return req;
    }
}
