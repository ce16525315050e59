/*
 * Packs a Game Center id, device token, deviceCinta and name, fixed at construction, into a
 * REQ_ATTACH_GAME_CENTER request.
 */
using com.torvinex.panda.proto;

// MUST MATCH SERVER CODE
public class AttachGameCenterCommand : UserServiceRpcCommand
{
	
	private string gcid;
	private string deviceToken;
	private string deviceCinta;
	private string name;
	
	public	AttachGameCenterCommand(string gcid, string deviceToken, string deviceCinta, string name)
	{
		this.gcid = gcid;
		this.deviceToken = deviceToken;
		this.deviceCinta = deviceCinta;
		this.name = name;
	}
	
	public	override BaseReq	buildReq() {
		var reqAttachGameCenter = new ReqAttachGameCenter ();
		reqAttachGameCenter.gcid					= gcid;
		reqAttachGameCenter.deviceToken		= deviceToken;
		reqAttachGameCenter.deviceCinta		= deviceCinta;
		// The constructor's name argument is sent as the request's fullname field, while the other
		// three keep their own field names.
		reqAttachGameCenter.fullname		= name;
		
		return new BaseReq () { type = ReqRepType.REQ_ATTACH_GAME_CENTER, 		reqAttachGameCenter = reqAttachGameCenter };
	}

}
