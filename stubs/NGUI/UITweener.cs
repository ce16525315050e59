// Stand-in for NGUI 2.x (UITweener): a component that moves one value from `from` to `to` over `duration`
// while enabled, frame by frame on the engine's time, then calls onFinished and turns itself off.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public delegate void OnFinished(UITweener tween);

	public enum Method
	{
		Linear,
		EaseIn,
		EaseOut,
		EaseInOut
	}

	public enum Style
	{
		Once,
		Loop,
		PingPong
	}

	public Method method = Method.Linear;
	public Style style = Style.Once;
	public float duration = 1f;
	public OnFinished onFinished;

	float mFactor = 0f;
	float mAmountPerDelta = 1f;

	float amountPerDelta
	{
		get
		{
			float per = duration > 0f ? 1f / duration : 1000f;
			return mAmountPerDelta < 0f ? -per : per;
		}
	}

	void Update()
	{
		mFactor += amountPerDelta * Time.deltaTime;
		if (style == Style.Loop)
		{
			if (mFactor > 1f) mFactor -= Mathf.Floor(mFactor);
		}
		else if (style == Style.PingPong)
		{
			if (mFactor > 1f)
			{
				mFactor = 1f - (mFactor - Mathf.Floor(mFactor));
				mAmountPerDelta = -mAmountPerDelta;
			}
			else if (mFactor < 0f)
			{
				mFactor = -mFactor;
				mFactor -= Mathf.Floor(mFactor);
				mAmountPerDelta = -mAmountPerDelta;
			}
		}
		if (style == Style.Once && (mFactor > 1f || mFactor < 0f))
		{
			mFactor = Mathf.Clamp01(mFactor);
			Sample(mFactor, true);
			enabled = false;
			if (onFinished != null) onFinished(this);
		}
		else
		{
			Sample(mFactor, false);
		}
	}

	public void Sample(float factor, bool isFinished)
	{
		float val = Mathf.Clamp01(factor);
		if (method == Method.EaseIn) val = 1f - Mathf.Sin(0.5f * Mathf.PI * (1f - val));
		else if (method == Method.EaseOut) val = Mathf.Sin(0.5f * Mathf.PI * val);
		else if (method == Method.EaseInOut) val = val - Mathf.Sin(val * 2f * Mathf.PI) / (2f * Mathf.PI);
		OnUpdate(val, isFinished);
	}

	// Plays toward `to` (forward) or back toward `from`.
	public void Play(bool forward)
	{
		mAmountPerDelta = Mathf.Abs(mAmountPerDelta);
		if (!forward) mAmountPerDelta = -mAmountPerDelta;
		enabled = true;
	}

	protected abstract void OnUpdate(float factor, bool isFinished);

	// Adds (or finds) T on go and starts it from the beginning over duration seconds.
	public static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		comp.duration = duration;
		comp.mFactor = 0f;
		comp.mAmountPerDelta = Mathf.Abs(comp.mAmountPerDelta);
		comp.style = Style.Once;
		comp.enabled = true;
		return comp;
	}
}
