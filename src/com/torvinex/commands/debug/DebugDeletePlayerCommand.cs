/*
 * Debug server command that asks for deletion of the player with the given clide. buildReq wraps
 * it in a DEBUG_DELETE_PLAYER request.
 */
using System;
using com.torvinex.panda.proto;

namespace com.torvinex.commands.debug
{
	public class DebugDeletePlayerCommand : AuthRequiredCommand
	{
		String deletingClide;

		public DebugDeletePlayerCommand (String deletingClide)
		{
			this.deletingClide=deletingClide;
		}

		public override BaseReq buildReq ()
		{
			var payload=new ReqDebugDeletePlayer();
			payload.clide = deletingClide;
			return new BaseReq(){type=ReqRepType.DEBUG_DELETE_PLAYER, reqDebugDeletePlayer=payload};

		}

    }
}
