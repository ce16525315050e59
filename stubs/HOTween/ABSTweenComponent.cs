// Stand-in for HOTween (Holoville.HOTween.Core.ABSTweenComponent): what tweeners and sequences share —
// delay, loops, play/kill/complete and the update and complete callbacks, run on the engine's time.
using Holoville.HOTween.Core;

namespace Holoville.HOTween.Core
{
	public abstract class ABSTweenComponent
	{
		internal float delay;
		internal int loops = 1;
		internal LoopType loopType = LoopType.Restart;
		internal float duration;
		internal bool isPaused;
		internal bool isKilled;
		internal bool isStarted;
		internal Sequence parent;
		internal TweenDelegate.TweenCallback onUpdate;
		internal TweenDelegate.TweenCallback onComplete;
		internal TweenDelegate.TweenCallbackWParms onCompleteWParms;
		internal object[] onCompleteParms;
		float elapsed;

		public bool isComplete { get; private set; }

		internal float fullDuration { get { return delay + (loops < 0 ? float.PositiveInfinity : loops * duration); } }

		public void Play()
		{
			isPaused = false;
			if (parent == null && !isKilled && !isComplete) HOTween.Register(this);
		}

		public void Kill()
		{
			isKilled = true;
			HOTween.Unregister(this);
		}

		public void Complete()
		{
			if (isKilled || isComplete || loops < 0) return;
			GoTo(fullDuration);
			Kill();
		}

		public abstract bool IsTweening(object target);

		internal virtual bool HasTarget(object target) { return false; }

		protected abstract void Startup();

		protected abstract void ApplyTime(float time);

		// False when the target is gone and the tween should die silently.
		protected virtual bool TargetAlive() { return true; }

		internal bool Update(float deltaTime)
		{
			if (isKilled || isComplete) return true;
			if (isPaused) return false;
			return GoTo(elapsed + deltaTime);
		}

		// Moves to the given time since the tween began (its delay included); true once done.
		internal bool GoTo(float time)
		{
			if (isKilled || isComplete) return true;
			if (!TargetAlive())
			{
				isKilled = true;
				return true;
			}
			elapsed = time;
			if (elapsed < delay) return false;
			if (!isStarted)
			{
				isStarted = true;
				Startup();
			}
			float t = elapsed - delay;
			if (loops >= 0 && (duration <= 0f || t >= loops * duration))
			{
				bool reversedLast = loopType == LoopType.Yoyo && loops > 0 && (loops - 1) % 2 == 1;
				ApplyTime(reversedLast ? 0f : duration);
				isComplete = true;
				if (onUpdate != null) onUpdate();
				if (onComplete != null) onComplete();
				if (onCompleteWParms != null) onCompleteWParms(new TweenEvent(this, onCompleteParms));
				return true;
			}
			int loop = (int)(t / duration);
			float local = t - loop * duration;
			if (loopType == LoopType.Yoyo && loop % 2 == 1) local = duration - local;
			ApplyTime(local);
			if (onUpdate != null) onUpdate();
			return false;
		}
	}
}
