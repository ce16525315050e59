// Stand-in for HOTween (Holoville.HOTween.HOTween): creates tweens and runs them on the engine's frame time
// (Time.deltaTime), driven by a hidden MonoBehaviour as the real library does.
using System.Collections.Generic;
using Holoville.HOTween.Core;
using UnityEngine;

namespace Holoville.HOTween
{
	public static class HOTween
	{
		static readonly List<ABSTweenComponent> tweens = new List<ABSTweenComponent>();
		static HOTweenComponent driver;

		public static Tweener To(object p_target, float p_duration, string p_propName, object p_endVal)
		{
			return To(p_target, p_duration, new TweenParms().Prop(p_propName, p_endVal));
		}

		public static Tweener To(object p_target, float p_duration, TweenParms p_parms)
		{
			return Start(new Tweener(p_target, p_duration, p_parms, false));
		}

		// Tweens from the values given in p_parms to the target's current ones.
		public static Tweener From(object p_target, float p_duration, TweenParms p_parms)
		{
			return Start(new Tweener(p_target, p_duration, p_parms, true));
		}

		static Tweener Start(Tweener tweener)
		{
			Register(tweener);
			return tweener;
		}

		public static bool IsTweening(object p_target)
		{
			foreach (ABSTweenComponent tween in tweens)
			{
				if (tween.IsTweening(p_target)) return true;
			}
			return false;
		}

		// Kills every tween; returns how many.
		public static int Kill()
		{
			int count = tweens.Count;
			foreach (ABSTweenComponent tween in tweens.ToArray()) tween.Kill();
			return count;
		}

		// Kills the tweens of p_target; returns how many.
		public static int Kill(object p_target)
		{
			int count = 0;
			foreach (ABSTweenComponent tween in tweens.ToArray())
			{
				if (tween is Tweener && tween.HasTarget(p_target))
				{
					tween.Kill();
					count++;
				}
			}
			return count;
		}

		internal static void Register(ABSTweenComponent tween)
		{
			if (tweens.Contains(tween)) return;
			tweens.Add(tween);
			if (driver == null)
			{
				GameObject go = new GameObject("HOTween");
				Object.DontDestroyOnLoad(go);
				driver = go.AddComponent<HOTweenComponent>();
			}
		}

		internal static void Unregister(ABSTweenComponent tween)
		{
			tweens.Remove(tween);
		}

		internal static void Update(float deltaTime)
		{
			foreach (ABSTweenComponent tween in tweens.ToArray())
			{
				if (tween.Update(deltaTime)) tweens.Remove(tween);
			}
		}
	}

	// The hidden object whose Update moves every tween by the frame's time.
	public class HOTweenComponent : MonoBehaviour
	{
		void Update()
		{
			HOTween.Update(Time.deltaTime);
		}
	}
}
