/*
 * Passes notifications received from the server on to OnFeeds subscribers.
 */
using com.torvinex.panda.proto;
using com.torvinex.network.proto;
using com.torvinex.network;
using UnityEngine;

namespace com.torvinex.network
{
	public class NotificationsManager
	{
		public NotificationsManager ()
		{

		}
		
		public event OnFeedsNotification OnFeeds;

		public void ProcessNotifications(NotificationsTO notifications)
		{
            // Null notifications and having no subscribers both make this call do nothing.
            if (notifications == null)
            {
                return;
            }

			if (this.OnFeeds != null)
            {
				this.OnFeeds(notifications);
			}
		}
	}
}
