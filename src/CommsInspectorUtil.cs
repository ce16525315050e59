/*
 * Keeps an in-memory log of RPC responses, audit changes and received notifications, each tagged
 * with the local time it was recorded. The three static lists start null and are created on first
 * use by the record methods. Each response is logged first. The response's notifications are also
 * logged when it carries at least one.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;
using System;
public struct NotificationPair
{
    NotificationsTO not;
    DateTime time;
    public NotificationPair(NotificationsTO not, DateTime time)
    {
        this.not = not;
        this.time = time;
    }
    public override string ToString ()
    {
        string _text = "Notifications " + not;
        // The time is printed without zero padding. For example, 9:05:03.007 shows as 9:5:3.7.
        _text += " at " + time.Hour +":"+ time.Minute +":"+ time.Second +"."+time.Millisecond;
        return _text;
    }
}
public class CommsInspectorUtil
{
    /// <summary>
    /// These lists may still be null when nothing of that kind has been recorded yet.
    /// </summary>
    public static List<RpcResponsePair> responses;
    public static List<AuditChangePair> audits;
    public static List<NotificationPair> notifications;

    public static void RecordResponse (RpcCommand rpcCommand,  BaseResp response)
    {
        if (responses == null)
        {
            responses = new List<RpcResponsePair>();
        }
        responses.Add( new RpcResponsePair(rpcCommand, response, DateTime.Now) );
        // Null responses are still logged above. They just add no notification entry.
        if (response != null)
        {
            NotificationsTO messages = response.notifications;
            if (messages != null)
            {
                var bIsMessages = messages.notifications.Count > 0;
                // An empty notifications object is not logged.
                if (bIsMessages)
                {
                    if (notifications == null)
                    {
                        notifications = new List<NotificationPair>();
                    }
                    notifications.Add(new NotificationPair(messages, DateTime.Now));
                }
            }
        }
    }

    public static void RecordAuditChange (BaseAuditChange baseAudit)
    {
        if (audits == null)
        {
            audits = new List<AuditChangePair>();
        }
        audits.Add( new AuditChangePair(baseAudit, DateTime.Now) );
    }
}
