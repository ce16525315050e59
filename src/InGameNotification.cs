using com.torvinex.panda.proto;
using UnityEngine;

/// <summary>
/// Base for notifications that are acknowledged to the server through a queued command.
/// </summary>
public abstract class InGameNotification : BaseFeedItem, QueuedNotification
{
    protected InGameNotification() : base() { }

    public override bool Process(bool isHistoric)
    {
        base.Process(isHistoric);

        // For the time being we will be immediately counting this as acknowledged since we're still generating them.
        ProcessQueuedNotificationCommand command = new ProcessQueuedNotificationCommand(this);
        // Runs the command straight away, so every notification counts as acknowledged when it is
        // processed.
        command.execute();

        return true; // Clear notification from server model
    }
    public string getSequencedTimestamp()
    {
        return sequencedTimestamp;
    }

    public virtual AuditChangeType getAuditChangeType()
    {
        return AuditChangeType.AutoRewardRetrieved;
    }

    public abstract void processLocally(ProcessQueuedNotificationAuditChange audit);
}
