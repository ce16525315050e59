// Stand-in for NGUI (UIBasicSprite): the sprite kinds (simple, sliced, tiled, filled).
public abstract class UIBasicSprite : UIWidget
{
	public enum Type
	{
		Simple,
		Sliced,
		Tiled,
		Filled
	}
}
