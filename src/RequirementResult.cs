/// <summary>
/// Outcome of a RequirementChecker check: success, or the reason that blocks the action.
/// </summary>
public class RequirementResult
{
	public bool success;
	public RequirementFailedReason reason;

	public RequirementResult(bool success, RequirementFailedReason reason)
	{
		this.success = success;
		this.reason = reason;
	}

	/// <summary>
	/// The reason's short text, or an empty string when nothing blocks the action.
	/// </summary>
	public string GetShortReasonString()
	{
		return reason != null ? reason.GetShortReasonString() : string.Empty;
	}
}

public delegate RequirementResult RequirementCheck();
