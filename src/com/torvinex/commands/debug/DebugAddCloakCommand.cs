/*
 * Debug server command that cloaks the player identified by clide on behalf of cloakedBy until
 * expiry. buildReq copies the three stored values into a DEBUG_ADD_CLOAK request.
 */
using com.torvinex.panda.proto;

namespace com.torvinex.commands.debug
{
	public class DebugAddCloakCommand : AuthRequiredCommand
	{
		string clide;
		string cloakedBy;
		long expiry;
		
		public DebugAddCloakCommand (string clide, string cloakedBy, long expiry)
		{
			this.clide = clide;
			this.cloakedBy = cloakedBy;
			this.expiry = expiry;
		}
		
		public override BaseReq buildReq ()
		{
			var payload = new ReqDebugAddCloak ();
			payload.clide = clide;
			payload.cloakByClide = cloakedBy;
			payload.expiry = expiry;
			return new BaseReq(){type=ReqRepType.DEBUG_ADD_CLOAK, reqDebugAddCloak=payload};
		}

    }
}
