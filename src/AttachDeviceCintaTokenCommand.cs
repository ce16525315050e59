/*
 * Builds the request that attaches a cinta token, together with gcid, googlePlayId and a device
 * token, to the device. The optional device model, name and os are set on the request only when a
 * caller has assigned them.
 */
using com.torvinex.network.proto;
using com.torvinex.panda.proto;

public class AttachDeviceCintaTokenCommand : UserServiceRpcCommand
{
	private string cinta;
    /// <summary>
    /// These three public fields are not set by the constructor; assign them before buildReq runs,
    /// or they stay unset in the request.
    /// </summary>
    public string deviceModel;
    public string deviceName;
    public string os;
    private string gcid;
    private string googlePlayId;
    private string deviceToken;

    public AttachDeviceCintaTokenCommand(string cinta, string gcid, string googlePlayId, string deviceToken)
	{
		this.cinta = cinta;
        this.gcid = gcid;
        this.googlePlayId = googlePlayId;
        this.deviceToken = deviceToken;
    }
	
	
	public override BaseReq buildReq()
	{
        ReqAttachDeviceCintaToken deviceCintaToken = new ReqAttachDeviceCintaToken ();
        deviceCintaToken.deviceCintaToken = cinta;
        deviceCintaToken.gcid = gcid;
        deviceCintaToken.googlePlayId = googlePlayId;
        deviceCintaToken.deviceToken = deviceToken;
        // A null field is skipped, so the request property keeps its own default rather than being
        // set to null.
        if (deviceModel != null)
        {
            deviceCintaToken.deviceModel = deviceModel;
        }

        if (deviceName != null)
        {
            deviceCintaToken.deviceName = deviceName;
        }

        if (os != null)
        {
            deviceCintaToken.os = os;
        }

        BaseReq req = new BaseReq()
        {
            type = ReqRepType.REQ_ATTACH_DEVICE_CINTA_TOKEN,
            reqAttachDeviceCintaToken = deviceCintaToken
        };
		return req;
	}
}
