/*
 * Queued notification contract: a sequenced timestamp, an audit change type, and local processing
 * against an audit.
 */
using ProtoBuf;
using com.torvinex.panda.proto;

public interface QueuedNotification
{
	string getSequencedTimestamp();

	AuditChangeType getAuditChangeType();

	void processLocally(ProcessQueuedNotificationAuditChange audit);
}
