/*
 * Passes a sound event name to SoundEngine, ignoring null or empty names.
 */
using UnityEngine;

public class SoundFromAnimation : MonoBehaviour {

	public void PlaySound(string name)
	{
		if (!string.IsNullOrEmpty (name)) {
			SoundEngine.PostEvent(name);
		}
	}
}
