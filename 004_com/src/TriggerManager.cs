/// <summary>
/// The game's triggers (TriggerMacros, TriggerHighlights) log on this channel.
/// </summary>
public static class TriggerManager
{
	public const string Tag = "Trigger";
}
