/// <summary>
/// Returned by a close process so callers can poll for completion.
/// </summary>
public class CloseResult {

    //signals whether the close process has completed to the point where it is no longer visible
    public bool done;

    }
