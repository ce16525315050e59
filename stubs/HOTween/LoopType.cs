// Stand-in for HOTween (Holoville.HOTween.LoopType): how a looping tween repeats.
namespace Holoville.HOTween
{
	public enum LoopType
	{
		Restart,
		Yoyo
	}
}
