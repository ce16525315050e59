/// <summary>
/// Builds identity lookup requests: the base class sends a key together with a lookup type supplied
/// by each subclass, and the subclasses differ only in that type (USERNAME, GAMECENTER, GOOGLEPLAY
/// or ADVERTISING_ID). cinta stays null except in the device-token variant, whose constructor sets
/// it after the base constructor has run; buildReq reads it only when the request is built, so that
/// value is included.
/// </summary>
public abstract class GetIdCommand : UserServiceRpcCommand
{
	private string key;
	/// <summary>
	/// Protected so that a subclass can assign it; only GetIdByDeviceTokenCommand does.
	/// </summary>
	protected string cinta = null;

	protected abstract com.torvinex.panda.proto.LookupKeyType GetLookupType();

	public GetIdCommand(string key)
	{
		this.key = key;
	}

	public override com.torvinex.panda.proto.BaseReq buildReq()
	{
		com.torvinex.panda.proto.ReqGetIdentity reqGetIdentity = new com.torvinex.panda.proto.ReqGetIdentity();

		reqGetIdentity.key = key;
		reqGetIdentity.cinta = cinta;
		reqGetIdentity.type = GetLookupType();

		com.torvinex.panda.proto.BaseReq BaseReq = new com.torvinex.panda.proto.BaseReq();
		BaseReq.type = com.torvinex.panda.proto.ReqRepType.REQ_GET_IDENTITY;
		BaseReq.reqGetIdentity = reqGetIdentity;

		return BaseReq;
	}
}

public class GetIdByUsernameCommand : GetIdCommand
{
	public GetIdByUsernameCommand(string gcid) : base(gcid) { }

	protected override com.torvinex.panda.proto.LookupKeyType GetLookupType()
	{
		return com.torvinex.panda.proto.LookupKeyType.USERNAME;
	}
}

public class GetIdByGameCenterCommand : GetIdCommand
{
	public GetIdByGameCenterCommand(string gcid) : base(gcid) { }

	protected override com.torvinex.panda.proto.LookupKeyType GetLookupType()
	{
		return com.torvinex.panda.proto.LookupKeyType.GAMECENTER;
	}
}

public class GetIdByGooglePlayCommand : GetIdCommand
{
	public GetIdByGooglePlayCommand(string googlePlayId) : base(googlePlayId) { }

	protected override com.torvinex.panda.proto.LookupKeyType GetLookupType()
	{
		return com.torvinex.panda.proto.LookupKeyType.GOOGLEPLAY;
	}
}

public class GetIdByDeviceTokenCommand : GetIdCommand
{
	public GetIdByDeviceTokenCommand(string token, string cinta) : base(token)
	{
		this.cinta = cinta;
	}

	protected override com.torvinex.panda.proto.LookupKeyType GetLookupType()
	{
		return com.torvinex.panda.proto.LookupKeyType.ADVERTISING_ID;
	}
}
