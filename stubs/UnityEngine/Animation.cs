// Stand-in for the Unity engine (UnityEngine.Animation, AnimationClip, AnimationState): legacy animation that
// plays nothing but keeps which clip is playing until its length has passed.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public float length { get; set; }
		public float frameRate { get; set; } = 60f;
		public WrapMode wrapMode { get; set; }
	}

	public class AnimationState
	{
		public AnimationClip clip { get; internal set; }
		public string name { get; internal set; }
		public bool enabled { get; set; }
		/// <summary>
		/// Never advanced here, since nothing plays; in Unity this time moves on each frame while
		/// the state is enabled.
		/// </summary>
		public float time { get; set; }
		public float speed { get; set; } = 1f;
		public float length { get { return clip != null ? clip.length : 0f; } }
		public WrapMode wrapMode { get; set; }
		internal float startedAt;
	}

	public class Animation : Behaviour
	{
		readonly List<AnimationState> states = new List<AnimationState>();

		public AnimationClip clip { get; set; }
		public WrapMode wrapMode { get; set; }

		public AnimationState this[string name] { get { return states.Find(s => s.name == name); } }

		public void AddClip(AnimationClip clip, string newName)
		{
			states.RemoveAll(s => s.name == newName);
			states.Add(new AnimationState { clip = clip, name = newName, wrapMode = clip != null ? clip.wrapMode : WrapMode.Default });
		}

		public AnimationClip GetClip(string name) { AnimationState s = this[name]; return s != null ? s.clip : null; }

		bool Running(AnimationState s)
		{
			if (!s.enabled) return false;
			WrapMode mode = s.wrapMode == WrapMode.Default ? wrapMode : s.wrapMode;
			if (mode == WrapMode.Loop || mode == WrapMode.PingPong || mode == WrapMode.ClampForever) return true;
			return Time.time - s.startedAt < s.length / Mathf.Max(Mathf.Abs(s.speed), 1e-6f);
		}

		public bool isPlaying { get { return states.Exists(Running); } }

		public bool Play() { return clip != null && Play(clip.name); }
		public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }

		public bool Play(string animation, PlayMode mode)
		{
			AnimationState state = this[animation];
			if (state == null && clip != null && clip.name == animation) { AddClip(clip, animation); state = this[animation]; }
			if (state == null) return false;
			foreach (AnimationState s in states) if (s != state) s.enabled = false;
			state.enabled = true;
			state.time = 0f;
			state.startedAt = Time.time;
			return true;
		}

		public AnimationState PlayQueued(string animation) { return PlayQueued(animation, QueueMode.CompleteOthers); }
		/// <summary>
		/// The queue mode is ignored and the clip starts at once, as with Play; Unity with
		/// CompleteOthers waits for the other animations to finish before starting it.
		/// </summary>
		public AnimationState PlayQueued(string animation, QueueMode queue, PlayMode mode = PlayMode.StopSameLayer) { Play(animation, mode); return this[animation]; }
		public void Stop() { foreach (AnimationState s in states) s.enabled = false; }
		public void Rewind() { foreach (AnimationState s in states) { s.time = 0f; s.startedAt = Time.time; } }

	}

	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
	public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
}
