/*
 * Base hook for animating a decal on or off: DoAnimation stores the finish callback, and this
 * default StartAnimation calls it at once; overrides call OnAnimationFinish when done.
 */
using System;
using UnityEngine;

public class MapDecalAnimator : MonoBehaviour
{
	private Action callback;

	public MapDecalAnimator()
	{
	}

	// Use this for initialization
	void Start ()
	{
	}
	
	public void DoAnimation(bool enabled, Action finishCallback)
	{
		this.callback = finishCallback;
		StartAnimation(enabled);
	}

	protected virtual void StartAnimation(bool shouldEnable)
	{
		OnAnimationFinish();
	}

	protected void OnAnimationFinish()
	{
		if (callback != null)
		{
			callback();
		}
	}
}
