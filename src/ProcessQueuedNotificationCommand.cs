/*
 * Records the handling of one queued notification as an audit change. The execute method builds a
 * payload holding the notification's sequenced timestamp, takes the audit type from the
 * notification itself and attaches the payload to the caller's audit change.
 */
using com.torvinex.panda.proto;

public class ProcessQueuedNotificationCommand : AuditChangeCommand
{
    QueuedNotification notification;
	public ProcessQueuedNotificationCommand(QueuedNotification notification)
	{
        this.notification = notification;
	}


    public override void executeAndPopulateAuditForRemote(global::com.torvinex.panda.proto.BaseAuditChange baseAuditChange)
    {
        global::com.torvinex.panda.proto.ProcessQueuedNotificationAuditChange processNotification = new global::com.torvinex.panda.proto.ProcessQueuedNotificationAuditChange();
        processNotification.sequencedTimestamp = this.notification.getSequencedTimestamp();
        baseAuditChange.type = this.notification.getAuditChangeType();
        baseAuditChange.processQueuedNotification = processNotification;
        // Local processing runs last, so the notification receives the payload with its timestamp
        // already set and attached.
        this.notification.processLocally(processNotification);
    }
}
