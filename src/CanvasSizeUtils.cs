/*
 * Looks up a canvas size template by id in the game config. If there is no match, it falls back to
 * the config's level-0 entry and then to its first entry. When the config or its list is missing
 * or empty, it returns a shared default template sized from Constants.LegacyTileWorldSize. An
 * extension method also turns a template's purchase price and resource into a Cost.
 */
using com.torvinex.panda.proto;

public static class CanvasSizeUtils
{
    /// <summary>
    /// Built on first request and then reused, so every later fallback returns this same instance.
    /// </summary>
    private static CanvasSizeTemplate _fallbackCanvasSizeTemplate;

    public static CanvasSizeTemplate GetCanvasSize( string canvasSizeId )
    {
        var gameConfig = GameManager.instance.gameConfig;
        
        if( gameConfig == null || gameConfig.canvasSizes == null || gameConfig.canvasSizes.Count == 0 )
        {
            return GetFallbackCanvasSizeTemplate();
        }
        
        var canvasSize = gameConfig.canvasSizes.Find( ( CanvasSizeTemplate c ) =>
        {
            return c.id == canvasSizeId;
        });
        
        if( canvasSize == null )
        {
            canvasSize = gameConfig.canvasSizes.Find( ( CanvasSizeTemplate c ) =>
            {
                return c.level == 0;
            });

            if ( canvasSize == null )
            {
                // The list is non-empty here, because the empty case returned earlier, so index 0
                // exists.
                canvasSize = gameConfig.canvasSizes[ 0 ];
            }
        }

        return canvasSize;
    }
    
    public static CanvasSizeTemplate GetFallbackCanvasSizeTemplate()
    {
        if (_fallbackCanvasSizeTemplate == null)
        {
            _fallbackCanvasSizeTemplate = new CanvasSizeTemplate
            {
                id = "default",
                level = 1,
                width = Constants.LegacyTileWorldSize.x,
                height = Constants.LegacyTileWorldSize.y,
            };
        }

        return _fallbackCanvasSizeTemplate;
    }

    public static Cost GetCost( this CanvasSizeTemplate template )
    {
        return new Cost( (int) template.purchasePrice, ResourceTypesUtil.ResourceFromString( template.purchaseResource ) );
    }
}
