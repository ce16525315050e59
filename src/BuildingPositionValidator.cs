/// <summary>
/// Checks whether a building's tile footprint lies strictly inside a canvas size template,
/// returning Valid or Invalid and, on Invalid, logging an error, a warning or nothing as the caller
/// asks. The footprint uses the building template's tile width and height, or 1 by 1 when no
/// template is found. A null canvas always yields Valid. Both edges are exclusive: with canvas
/// width 40 and a 3-wide building, x must be 1 through 36, since 37 + 3 = 40 fails the strict
/// less-than test.
/// </summary>
public static class BuildingPositionValidator
{
    public enum ValidationResult
    {
        Valid,
        Invalid
    }

    public enum LoggingType
    {
        None,
        Error,
        Warning
    }

    /// <summary>
    /// Validates buildings are positioned within canvas size template bounds.<br />
    /// Ensure everything using this works with a (0,0,width,height) coordinate space. Example: walls doesn't as they are not entire tile based.
    /// </summary>
    /// <param name="buildingPosition">The building position.</param>
    /// <param name="buildingId">The building identifier.</param>
    /// <param name="canvasSizeTemplate">The canvas size template.</param>
    /// <param name="loggingType">Type of the logging.</param>
    public static ValidationResult Validate(TilePosition buildingPosition, string buildingId, com.torvinex.panda.proto.CanvasSizeTemplate canvasSizeTemplate, LoggingType loggingType)
    {
        ValidationResult validationResult = ValidationResult.Valid;
        UnityEngine.Vector2 size = new UnityEngine.Vector2(1, 1);

        BuildingTemplate buildingTemplate = GameManager.instance.gameConfig.getBuildingTemplate(buildingId, true);
        if (buildingTemplate != null)
        {
            size.x = buildingTemplate.tileWidth;
            size.y = buildingTemplate.tileHeight;
        }

        if (canvasSizeTemplate != null)
        {
            bool validPosition = buildingPosition.x > 0
                && buildingPosition.y > 0
                && buildingPosition.x + size.x < canvasSizeTemplate.width
                && buildingPosition.y + size.y < canvasSizeTemplate.height;

            if (!validPosition)
            {
                validationResult = ValidationResult.Invalid;
            }

            if (validationResult == ValidationResult.Invalid)
            {
                switch (loggingType)
                {
                    case LoggingType.Error:
                        Logger.ErrorCh("world", ErrorCode.BUILDING_POSITION_ERROR,
                                "Building '" + buildingId + "' cannot be placed at position (" + buildingPosition.x + ", " + buildingPosition.y + ") because it is outside of the bounds of canvasSize '" + canvasSizeTemplate.id + "' which is " +
                                "(0, 0, " + canvasSizeTemplate.width + ", " + canvasSizeTemplate.height + ").");
                        break;
                    case LoggingType.Warning:
                        Logger.WarnCh("world",
                                "Building '" + buildingId + "' cannot be placed at position (" + buildingPosition.x + ", " + buildingPosition.y + ") because it is outside of the bounds of canvasSize '" + canvasSizeTemplate.id + "' which is " +
                                "(0, 0, " + canvasSizeTemplate.width + ", " + canvasSizeTemplate.height + ").");
                        break;
                    default:
                        break;
                }
            }
        }

        return validationResult;
    }
}
