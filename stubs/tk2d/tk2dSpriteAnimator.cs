// Stand-in for 2D Toolkit (tk2dSpriteAnimator): plays clips of its library on the sprite of its object,
// frame by frame at the clip's fps on the engine's time (LateUpdate); a Once clip stops on its last frame
// after its length and reports AnimationCompleted. Frames marked with an event report
// AnimationEventTriggered.
using System;
using UnityEngine;

public class tk2dSpriteAnimator : MonoBehaviour
{
	[SerializeField] tk2dSpriteAnimation library;
	[SerializeField] int defaultClipId = 0;
	public bool playAutomatically = false;

	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip, int> AnimationEventTriggered;

	tk2dSpriteAnimationClip currentClip;
	tk2dBaseSprite _sprite;
	float clipTime;
	float clipFps = -1f;
	int previousFrame = -1;
	bool playing;
	bool paused;

	public tk2dSpriteAnimation Library { get { return library; } set { library = value; } }

	public tk2dBaseSprite Sprite
	{
		get
		{
			if (_sprite == null) _sprite = GetComponent<tk2dBaseSprite>();
			return _sprite;
		}
	}

	public tk2dSpriteAnimationClip CurrentClip { get { return currentClip; } }

	public int CurrentFrame { get { return Math.Max(previousFrame, 0); } }

	public float ClipFps { get { return clipFps; } set { clipFps = value; } }

	public bool Playing { get { return playing && !paused; } }

	public bool Paused { get { return paused; } }

	void Start()
	{
		if (playAutomatically && library != null && defaultClipId >= 0 && defaultClipId < library.clips.Length)
		{
			Play(library.clips[defaultClipId]);
		}
	}

	public tk2dSpriteAnimationClip GetClipByName(string name)
	{
		return library != null ? library.GetClipByName(name) : null;
	}

	public int GetClipIdByName(string name)
	{
		return library != null ? library.GetClipIdByName(name) : -1;
	}

	public void Play(string name)
	{
		tk2dSpriteAnimationClip clip = GetClipByName(name);
		if (clip == null)
		{
			Debug.LogError("Unable to find clip named '" + name + "' in library");
			return;
		}
		Play(clip);
	}

	// Plays clip from its first frame at the clip's own fps.
	public void Play(tk2dSpriteAnimationClip clip)
	{
		currentClip = clip;
		clipFps = clip.fps;
		clipTime = 0f;
		previousFrame = -1;
		playing = true;
		paused = false;
		ShowFrame(0);
	}

	public void Stop()
	{
		playing = false;
	}

	public void Pause()
	{
		paused = true;
	}

	public void Resume()
	{
		paused = false;
	}

	// Shows the given frame of the current clip and goes on from there.
	public void SetFrame(int currFrame)
	{
		if (currentClip == null || currentClip.frames.Length == 0) return;
		int frame = currFrame % currentClip.frames.Length;
		clipTime = frame;
		ShowFrame(frame);
	}

	public void SetSprite(tk2dSpriteCollectionData spriteCollection, int spriteId)
	{
		if (Sprite != null) Sprite.SetSprite(spriteCollection, spriteId);
	}

	// Gives the sprite's material the given shader.
	public void EnforceShader(Shader shader)
	{
		Renderer r = GetComponent<Renderer>();
		if (r != null && r.material != null) r.material.shader = shader;
	}

	public virtual void LateUpdate()
	{
		UpdateAnimation(Time.deltaTime);
	}

	public void UpdateAnimation(float deltaTime)
	{
		if (!playing || paused || currentClip == null) return;
		int count = currentClip.frames.Length;
		if (count == 0) return;
		clipTime += deltaTime * clipFps;
		int step = (int)clipTime;
		switch (currentClip.wrapMode)
		{
		case tk2dSpriteAnimationClip.WrapMode.Once:
			if (step >= count)
			{
				ShowFrame(count - 1);
				playing = false;
				if (AnimationCompleted != null) AnimationCompleted(this, currentClip);
				return;
			}
			ShowFrame(step);
			break;
		case tk2dSpriteAnimationClip.WrapMode.PingPong:
			int period = count > 1 ? count * 2 - 2 : 1;
			int f = step % period;
			ShowFrame(f < count ? f : period - f);
			break;
		default:
			ShowFrame(step % count);
			break;
		}
	}

	void ShowFrame(int frame)
	{
		if (currentClip == null || frame < 0 || frame >= currentClip.frames.Length) return;
		if (frame == previousFrame) return;
		previousFrame = frame;
		tk2dSpriteAnimationFrame f = currentClip.frames[frame];
		if (f == null) return;
		if (Sprite != null) Sprite.SetSprite(f.spriteCollection, f.spriteId);
		if (f.triggerEvent && AnimationEventTriggered != null) AnimationEventTriggered(this, currentClip, frame);
	}
}
