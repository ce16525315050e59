/// <summary>
/// Screen transition styles: auto, instant, cloud or bamboo.
/// </summary>
public enum TransitionType
{
	Auto,
	Instant,
	Cloud,
	Bamboo
}
