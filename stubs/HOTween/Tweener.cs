// Stand-in for HOTween (Holoville.HOTween.Tweener): moves named fields/properties of one target over time.
using System.Collections.Generic;
using Holoville.HOTween.Core;
using Holoville.HOTween.Plugins;
using UnityEngine;

namespace Holoville.HOTween
{
	public class Tweener : ABSTweenComponent
	{
		readonly object target;
		readonly bool isFrom;
		readonly EaseType easeType;
		readonly List<PlugProperty> plugs;

		internal Tweener(object target, float duration, TweenParms parms, bool isFrom)
		{
			this.target = target;
			this.isFrom = isFrom;
			this.duration = duration;
			plugs = new List<PlugProperty>();
			foreach (PlugProperty plug in parms.props) plugs.Add(plug.Clone());
			easeType = parms.easeType;
			delay = parms.delay;
			loops = parms.loops;
			loopType = parms.loopType;
			onUpdate = parms.onUpdate;
			onComplete = parms.onComplete;
			onCompleteWParms = parms.onCompleteWParms;
			onCompleteParms = parms.onCompleteParms;
			// A From tween shows its start values at once, as HOTween does.
			if (isFrom && delay <= 0f)
			{
				isStarted = true;
				Startup();
			}
		}

		public Tweener ApplyCallback(CallbackType callbackType, TweenDelegate.TweenCallback callback)
		{
			// Any callback type other than OnUpdate sets onComplete in this stub, while HOTween
			// keeps a separate callback for each type, such as OnStart or OnStepComplete.
			if (callbackType == CallbackType.OnUpdate) onUpdate = callback;
			else onComplete = callback;
			return this;
		}

		public override bool IsTweening(object target)
		{
			return !isKilled && !isComplete && !isPaused && this.target == target;
		}

		internal override bool HasTarget(object target) { return this.target == target; }

		protected override bool TargetAlive()
		{
			Object unityObject = target as Object;
			return target != null && (!(target is Object) || unityObject != null);
		}

		protected override void Startup()
		{
			for (int i = plugs.Count - 1; i >= 0; i--)
			{
				if (!plugs[i].Startup(target, isFrom))
				{
					Debug.LogWarning("HOTween: " + target.GetType().Name + " has no field or property named " + plugs[i].PropName);
					plugs.RemoveAt(i);
				}
			}
		}

		protected override void ApplyTime(float time)
		{
			float fraction = Ease.Apply(easeType, time, duration);
			foreach (PlugProperty plug in plugs) plug.Update(target, fraction);
		}
	}
}
