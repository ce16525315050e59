/// <summary>
/// Base for RPC commands whose target service name is always "userservice", leaving the request and
/// response handling to subclasses.
/// </summary>
public abstract class UserServiceRpcCommand : RpcCommand
{
	protected UserServiceRpcCommand()
	{
	}

	public override string getToService()
	{
		return "userservice";
	}
}
