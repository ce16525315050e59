/*
 * Calls Play again whenever the attached animated sprite reports a finished clip, so playback
 * repeats.
 */
using UnityEngine;

[RequireComponent(typeof(tk2dAnimatedSprite))]
public class ForceLoopTk2dAnimation : MonoBehaviour
{
	tk2dAnimatedSprite ani;
	// Use this for initialization
	void Start()
	{
		ani = GetComponent<tk2dAnimatedSprite>();
		// Plain assignment replaces any completion delegate set earlier on this sprite.
		ani.animationCompleteDelegate = AnimationCompleteDelegate;
	}

	private void AnimationCompleteDelegate(tk2dAnimatedSprite sprite, int clipId)
	{
		ani.Play();
	}

}
