// Stand-in for NGUI 2.x (UIFilledSprite): a sprite drawn partly, by its fill amount.
public class UIFilledSprite : UISprite
{
	public override Type type { get { return Type.Filled; } }
}
