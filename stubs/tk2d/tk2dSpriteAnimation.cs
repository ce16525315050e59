// Stand-in for 2D Toolkit (tk2dSpriteAnimation): a library of clips, found by name.
using UnityEngine;

public class tk2dSpriteAnimation : MonoBehaviour
{
	public tk2dSpriteAnimationClip[] clips = new tk2dSpriteAnimationClip[0];

	public tk2dSpriteAnimationClip GetClipByName(string name)
	{
		int id = GetClipIdByName(name);
		return id >= 0 ? clips[id] : null;
	}

	// The index of the clip called name, or -1.
	public int GetClipIdByName(string name)
	{
		for (int i = 0; i < clips.Length; i++)
		{
			if (clips[i] != null && clips[i].name == name) return i;
		}
		return -1;
	}
}
