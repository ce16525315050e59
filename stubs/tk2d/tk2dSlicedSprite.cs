// Stand-in for 2D Toolkit (tk2dSlicedSprite): a nine-sliced sprite.
public class tk2dSlicedSprite : tk2dBaseSprite
{
}
