// Stand-in for HOTween (Holoville.HOTween.Sequence): tweens, intervals and callbacks run one after another
// once Play is called.
using System.Collections.Generic;
using Holoville.HOTween.Core;
using UnityEngine;

namespace Holoville.HOTween
{
	public class Sequence : ABSTweenComponent
	{
		class Item
		{
			public float start;
			public ABSTweenComponent tween;
			public TweenDelegate.TweenCallback callback;
			public GameObject sendMessageTarget;
			public string methodName;
			public object value;
			public bool fired;
		}

		readonly List<Item> items = new List<Item>();

		public Sequence()
		{
			isPaused = true;
		}

		public Sequence(SequenceParms p_parms) : this()
		{
			// In this stub only the complete callback is taken from p_parms, while HOTween also
			// applies the other settings a SequenceParms holds, such as its loops.
			onComplete = p_parms.onComplete;
		}

		public float Append(ABSTweenComponent p_twMember)
		{
			HOTween.Unregister(p_twMember);
			p_twMember.parent = this;
			items.Add(new Item { start = duration, tween = p_twMember });
			duration += p_twMember.fullDuration;
			return duration;
		}

		public float AppendInterval(float p_duration)
		{
			duration += p_duration;
			return duration;
		}

		public float AppendCallback(TweenDelegate.TweenCallback p_callback)
		{
			items.Add(new Item { start = duration, callback = p_callback });
			return duration;
		}

		// Sends the message p_methodName (with p_value) to p_sendMessageTarget at this point.
		public float AppendCallback(GameObject p_sendMessageTarget, string p_methodName, object p_value)
		{
			items.Add(new Item { start = duration, sendMessageTarget = p_sendMessageTarget, methodName = p_methodName, value = p_value });
			return duration;
		}

		public override bool IsTweening(object target)
		{
			return !isKilled && !isComplete && !isPaused && HasTarget(target);
		}

		internal override bool HasTarget(object target)
		{
			foreach (Item item in items)
			{
				if (item.tween != null && item.tween.HasTarget(target)) return true;
			}
			return false;
		}

		protected override void Startup() { }

		protected override void ApplyTime(float time)
		{
			foreach (Item item in items)
			{
				if (time < item.start || (item.fired && item.tween == null)) continue;
				if (item.tween != null)
				{
					item.tween.GoTo(time - item.start);
				}
				else
				{
					item.fired = true;
					if (item.callback != null) item.callback();
					else if (item.sendMessageTarget != null) item.sendMessageTarget.SendMessage(item.methodName, item.value, SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
}
