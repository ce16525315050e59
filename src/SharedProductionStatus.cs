/// <summary>
/// Production counts for owned, queued, in production and total, plus a float percent.
/// </summary>
public struct SharedProductionStatus
{
	public int owned;

	public int queued;

	public int productions;

	public int total;

	public float percent;
}
