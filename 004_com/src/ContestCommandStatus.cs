/// <summary>
/// Status codes of a contest enrollment answer (RespEnrollContest.status); 0 is success, as for
/// tournament enrollment.
/// </summary>
public static class ContestCommandStatus
{
	public const int OK = 0;
}
