// Stand-in for 2D Toolkit 1.x (tk2dAnimatedSprite): a sprite that plays clip clipId of its animation
// through a tk2dSpriteAnimator on the same object, and reports each finished clip to
// animationCompleteDelegate.
using UnityEngine;

public class tk2dAnimatedSprite : tk2dSprite
{
	public delegate void AnimationCompleteDelegate(tk2dAnimatedSprite sprite, int clipId);

	public tk2dSpriteAnimation anim;
	public int clipId = 0;
	public bool playAutomatically = false;
	public AnimationCompleteDelegate animationCompleteDelegate;

	tk2dSpriteAnimator _animator;

	tk2dSpriteAnimator animator
	{
		get
		{
			if (_animator == null)
			{
				_animator = GetComponent<tk2dSpriteAnimator>();
				if (_animator == null) _animator = gameObject.AddComponent<tk2dSpriteAnimator>();
				_animator.Library = anim;
				_animator.AnimationCompleted = (a, clip) =>
				{
					if (animationCompleteDelegate != null) animationCompleteDelegate(this, clipId);
				};
			}
			return _animator;
		}
	}

	void Start()
	{
		if (playAutomatically) Play();
	}

	public void Play()
	{
		if (anim == null || clipId < 0 || clipId >= anim.clips.Length) return;
		animator.Library = anim;
		animator.Play(anim.clips[clipId]);
	}
}
