/*
 * Debug server command that sends a caller-built NotificationTO to the server. buildReq places it
 * unchanged in a DEBUG_ADD_NOTIFICATION request.
 */
using com.torvinex.panda.proto;

namespace com.torvinex.commands.debug
{
	public class DebugAddNotificationCommand : AuthRequiredCommand
	{
		NotificationTO notification;
		
		public DebugAddNotificationCommand (NotificationTO notification)
		{
			this.notification = notification;
		}
		
		public override BaseReq buildReq ()
		{
			var payload = new ReqDebugAddNotification();
			payload.notification = notification;
			return new BaseReq(){type=ReqRepType.DEBUG_ADD_NOTIFICATION, reqDebugAddNotification=payload};
		}

    }
}
