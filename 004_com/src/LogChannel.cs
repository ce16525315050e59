/// <summary>
/// Names of the log channels, as passed to the Logger ...Ch methods.
/// </summary>
public static class LogChannel
{
	public const string Comms = "comms";
	public const string Audit = "audit";
	public const string Errors = "errors";
	public const string Battle = "battle";
	public const string World = "world";
}
