/*
 * Debug server command that moves the server game clock. buildReq sends the offset as
 * incrementalTime in a DEBUG_GAME_CLOCK request.
 */
using com.torvinex.panda.proto;

namespace com.torvinex.commands.debug
{
	public class DebugMoveServerTime : AuthRequiredCommand
	{
		long offset;

		public DebugMoveServerTime(long offset)
		{
			this.offset=offset;
		}
		public override com.torvinex.panda.proto.BaseReq buildReq ()
		{
			var req=new ReqDebugGameClock();
			req.incrementalTime=offset;
			return new BaseReq(){type=ReqRepType.DEBUG_GAME_CLOCK, reqDebugGameClock=req};
		}

    }
}
