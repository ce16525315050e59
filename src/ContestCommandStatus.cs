/// <summary>
/// The status a contest command reply carries (RespEnrollContest.status, an int on the wire).
/// OK is zero, the value of a reply that sets no status.
/// </summary>
public static class ContestCommandStatus
{
	public const int OK = 0;
}
