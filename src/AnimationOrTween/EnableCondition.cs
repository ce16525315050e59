/*
 * Whether to enable an object before playing: DoNothing is 0, EnableThenPlay 1.
 */
namespace AnimationOrTween
{
	public enum EnableCondition
	{
		DoNothing,
		EnableThenPlay
	}
}
