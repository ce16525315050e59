/*
 * Debug server command that removes the cloak from the player with the given clide. buildReq wraps
 * it in a DEBUG_REMOVE_CLOAK request.
 */
using com.torvinex.panda.proto;

namespace com.torvinex.commands.debug
{
	public class DebugRemoveCloakCommand : AuthRequiredCommand
	{
		string clide;
		
		public DebugRemoveCloakCommand(string clide)
		{
			this.clide=clide;
		}
		
		public override BaseReq buildReq ()
		{
			var payload = new ReqDebugRemoveCloak ();
			payload.clide = clide;
			return new BaseReq(){type=ReqRepType.DEBUG_REMOVE_CLOAK, reqDebugRemoveCloak=payload};
		}

    }
}
