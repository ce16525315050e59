/*
 * Holds the tile world's mode and size: the parameterless path uses the legacy size constant, a
 * canvas template supplies width and height, and the player-state factory looks up a template from
 * the profile's canvas size string, passing null when there is no profile.
 */
using com.torvinex.panda.proto;

public class WorldSetup
{
    public readonly TileWorldMode Mode;
    public TilePosition Size;

    public WorldSetup(TileWorldMode mode_ = TileWorldMode.Canvas)
    {
        Mode = mode_;
        Size = Constants.LegacyTileWorldSize;
    }

    public WorldSetup(CanvasSizeTemplate canvasSize, TileWorldMode mode_ = TileWorldMode.Canvas)
    {
        Mode = mode_;
        Size = new TilePosition(canvasSize.width, canvasSize.height);
    }

    public static WorldSetup FromVillage(Village village, TileWorldMode mode_ = TileWorldMode.Canvas)
    {
        return new WorldSetup(mode_);
    }

    public static WorldSetup FromTransferObject(PlayerStateTO playerState, TileWorldMode mode_ = TileWorldMode.Canvas)
    {
        string playerCanvasSize = playerState.profile != null ? playerState.profile.canvasSize : null;
        CanvasSizeTemplate canvasSize = CanvasSizeUtils.GetCanvasSize(playerCanvasSize);

        return new WorldSetup(canvasSize, mode_);
    }
}
