/*
 * Releases an entity's transported units as soon as it initialises, giving each a patrol script
 * that walks the four corner tiles of the entity's footprint with 2 second pauses between walks.
 */
using System;
using System.Collections.Generic;

public class SpawnTransportedTroopsImmediatelyComponent : TileEntityComponent
{
    private static String STRING_ID = typeof(SpawnTransportedTroopsImmediatelyComponent).Name;

    bool win = false;

    public SpawnTransportedTroopsImmediatelyComponent()
    {
    }

    public override void Init()
    {
        if( parent != null && parent.template != null)
        {
            // The entity template's attackRangeTiles is passed along with the script.
            parent.SpawnTransportedUnits(false, GeneratePatrolScript(), parent.template.attackRangeTiles);
        }
    }

    private String GeneratePatrolScript()
    {
        // Example: a 3x2 entity at (4, 7) gives the corners (4, 7), (6, 7), (6, 8) and (4, 8),
        // visited in that order.
        TilePosition size = parent.GetTileSize();

        // List of walks and waits
        return StringUtils.CreateString(STRING_ID,
            "waitForBattle:1", "|",
            WalkToPos(parent.GetTilePos()), "|",
            WaitForRandonTime(), "|",
            WalkToPos(parent.GetTilePos() + new TilePosition(size.x - 1, 0)), "|",
            WaitForRandonTime(), "|",
            WalkToPos(parent.GetTilePos() + new TilePosition(size.x - 1, size.y - 1)), "|",
            WaitForRandonTime(), "|",
            WalkToPos(parent.GetTilePos() + new TilePosition(0, size.y - 1)), "|",
            WaitForRandonTime()
        );
    }

    private String WaitForRandonTime()
    {
        String waitType = "wait";
        if (win)
        {
            waitType = "win";
        }
        // The flag flips on each call, so the four pauses alternate "wait", "win", "wait", "win".
        win = !win;

        float time = 2.0f;
        return StringUtils.CreateString(STRING_ID, waitType, ":", time.ToString());
    }

    private String WalkToPos(TilePosition pos)
    {
        // Produces text such as "walk:4,7".
        return StringUtils.CreateString(STRING_ID, "walk:", pos.x.ToString(), "," + pos.y.ToString());
    }
}
