// Stand-in for HOTween (Holoville.HOTween.EaseType): the eases the game picks, with Penner's curves.
using System;

namespace Holoville.HOTween
{
	public enum EaseType
	{
		Linear,
		EaseInQuad,
		EaseOutQuad,
		EaseInOutQuad,
		EaseOutCubic,
		EaseInExpo,
		EaseInCirc,
		EaseOutCirc,
		EaseOutBack
	}

	internal static class Ease
	{
		// Fraction of the way done at time t of duration d (may overshoot 0..1 for Back).
		public static float Apply(EaseType ease, float t, float d)
		{
			if (d <= 0f) return 1f;
			switch (ease)
			{
			case EaseType.EaseInQuad:
				t /= d;
				return t * t;
			case EaseType.EaseOutQuad:
				t /= d;
				return -t * (t - 2f);
			case EaseType.EaseInOutQuad:
				t /= d / 2f;
				if (t < 1f) return 0.5f * t * t;
				t -= 1f;
				return -0.5f * (t * (t - 2f) - 1f);
			case EaseType.EaseOutCubic:
				t = t / d - 1f;
				return t * t * t + 1f;
			case EaseType.EaseInExpo:
				return t == 0f ? 0f : (float)Math.Pow(2, 10 * (t / d - 1f));
			case EaseType.EaseInCirc:
				t /= d;
				return -((float)Math.Sqrt(1f - t * t) - 1f);
			case EaseType.EaseOutCirc:
				t = t / d - 1f;
				return (float)Math.Sqrt(1f - t * t);
			case EaseType.EaseOutBack:
				const float s = 1.70158f;
				t = t / d - 1f;
				return t * t * ((s + 1f) * t + s) + 1f;
			default:
				return t / d;
			}
		}
	}
}
