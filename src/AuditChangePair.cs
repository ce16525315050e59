using System;
using com.torvinex.panda.proto;

/// <summary>
/// An immutable representation of an audit change that has been responded to
/// </summary>
public struct AuditChangePair
{
    private BaseAuditChange audit;
    private DateTime time;

    public AuditChangePair(BaseAuditChange audit, DateTime time)
    {
        this.audit = audit;
        this.time = time;
    }

    public override string ToString()
    {
        string result = string.Empty + audit.type;

        // Time parts are not zero-padded, so 09:05:03.007 prints as "9:5:3.7".
        result = result + " at " + time.Hour + ":" + time.Minute + ":" + time.Second + "." + time.Millisecond;

        return result;
    }
}
