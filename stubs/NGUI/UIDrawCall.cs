// Stand-in for NGUI 2.x (UIDrawCall): only the clipping kinds a panel can have; nothing is drawn.
public class UIDrawCall
{
	public enum Clipping
	{
		None,
		HardClip,
		AlphaClip,
		SoftClip
	}
}
