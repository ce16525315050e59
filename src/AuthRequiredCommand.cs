/// <summary>
/// Abstract RpcCommand subtype that adds no members of its own.
/// </summary>
public abstract class AuthRequiredCommand : RpcCommand
{

	protected AuthRequiredCommand()
	{
	}
}
