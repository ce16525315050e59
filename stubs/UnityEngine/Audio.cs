// Stand-in for the Unity engine (UnityEngine.AudioClip, AudioSource, AudioListener): no sound; each holds the
// values it is given.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }

		public void Play() { }
	}

	public class AudioListener : Behaviour
	{
	}
}
