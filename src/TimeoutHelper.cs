using System;

// This helper class let us watch something (like a download) for a specific time period
// where if the progress isn't updated we can assume a time out has occurred
public class TimeoutHelper
{
    private bool hasTimedOut;
    /// <summary>
    /// The clock starts at construction, so a download that never moves times out about
    /// TimeoutInSeconds after creation.
    /// </summary>
    private DateTime lastGoodTime = DateTime.Now;
    public readonly float TimeoutInSeconds = 1f;

    public TimeoutHelper()
    {
    }

    public TimeoutHelper(float timeoutInSeconds)
    {
        this.TimeoutInSeconds = timeoutInSeconds;
    }

    public bool TimedOut
    {
        get { return hasTimedOut; }
    }

    public void MarkAsGood()
    {
        // Once timed out, later progress does not reset the clock.
        if (!hasTimedOut)
        {
            lastGoodTime = DateTime.Now;
        }
    }

    /// <summary>
    /// Re-evaluated each call, so the timed-out flag can be cleared if called again before
    /// MarkAsGood. Callers stop on the first timeout.
    /// </summary>
    public void MarkAsBad()
    {
        var secondsFromLastProgressUpdate = DateTime.Now - lastGoodTime;
        hasTimedOut = secondsFromLastProgressUpdate.TotalSeconds > TimeoutInSeconds;
    }
}
