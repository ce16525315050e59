// Stand-in for 2D Toolkit (tk2dSpriteAnimationFrame): one frame of a clip — the sprite it shows and the
// event it may trigger.
[System.Serializable]
public class tk2dSpriteAnimationFrame
{
	public tk2dSpriteCollectionData spriteCollection;
	public int spriteId;
	public bool triggerEvent;
	public string eventInfo = "";

	public void CopyFrom(tk2dSpriteAnimationFrame source)
	{
		spriteCollection = source.spriteCollection;
		spriteId = source.spriteId;
		triggerEvent = source.triggerEvent;
		eventInfo = source.eventInfo;
	}
}
