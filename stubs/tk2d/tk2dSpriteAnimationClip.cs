// Stand-in for 2D Toolkit (tk2dSpriteAnimationClip): a named list of frames played at fps, looping,
// once or back and forth.
[System.Serializable]
public class tk2dSpriteAnimationClip
{
	public enum WrapMode
	{
		Loop,
		Once,
		PingPong
	}

	public string name = "Default";
	public tk2dSpriteAnimationFrame[] frames = new tk2dSpriteAnimationFrame[0];
	public float fps = 30f;
	public WrapMode wrapMode = WrapMode.Loop;

	public void CopyFrom(tk2dSpriteAnimationClip source)
	{
		name = source.name;
		fps = source.fps;
		wrapMode = source.wrapMode;
		frames = new tk2dSpriteAnimationFrame[source.frames.Length];
		for (int i = 0; i < frames.Length; i++)
		{
			frames[i] = new tk2dSpriteAnimationFrame();
			frames[i].CopyFrom(source.frames[i]);
		}
	}
}
