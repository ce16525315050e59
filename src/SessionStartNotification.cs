/*
 * Schedules notifications relative to when this session started rather than to a game event.
 */
using System;
using UnityEngine;
using com.torvinex.panda.proto;

public class SessionStartNotification : Notification
{
    public SessionStartNotification(NotificationTemplate template) 
        : base(template)
    {
    }

    protected override TimeSpan getEventOffset()
    {
        // A negative offset of the time since startup moves the base to session start. Running for
        // 600s with a 1h offset gives 3000s; once the offset has already passed, nothing is
        // scheduled.
        return TimeSpan.FromSeconds(-Time.realtimeSinceStartup);
    }
}
