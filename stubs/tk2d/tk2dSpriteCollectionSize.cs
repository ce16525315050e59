// Stand-in for 2D Toolkit (tk2dSpriteCollectionSize): the camera size a sprite collection is made for.
[System.Serializable]
public class tk2dSpriteCollectionSize
{
	public float orthoSize = 1f;
	public float height = 640f;

	public static tk2dSpriteCollectionSize Explicit(float orthoSize, float targetHeight)
	{
		tk2dSpriteCollectionSize s = new tk2dSpriteCollectionSize();
		s.orthoSize = orthoSize;
		s.height = targetHeight;
		return s;
	}
}
