/// <summary>
/// The kind of a feedback report. The value is the index of its reason in FeedbackScreen, which picks
/// the report's subject and whether it is also logged.
/// </summary>
public enum FeedbackType
{
	ERROR = 2,
	Undefined = 3
}
