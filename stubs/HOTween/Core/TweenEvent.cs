// Stand-in for HOTween (Holoville.HOTween.Core.TweenEvent): what a callback with parameters receives.
namespace Holoville.HOTween.Core
{
	public class TweenEvent
	{
		public readonly ABSTweenComponent tween;
		public readonly object[] parms;

		public TweenEvent(ABSTweenComponent tween, object[] parms)
		{
			this.tween = tween;
			this.parms = parms;
		}
	}
}
