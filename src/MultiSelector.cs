/*
 * Grows a wall selection along straight lines from its first element in the four grid directions.
 * HasNext reports whether any unselected defence wall continues in an unbroken run from that
 * element. Next returns the walls it would add, stopping at junctions. Both calls store the given
 * list in a field that the private helpers read, so each call needs the current, non-empty
 * selection.
 */
using System.Collections.Generic;

/*
 * MultiSelector stores state to ensure it only goes through all the available
 * tiles you need. Calling by just going through all of them can cause a huge loop, to cut it down
 * we can check if any are found, and if they are, then we can stop updating that row and move onto
 * the next one. 
 */
public class MultiSelector
{
    private List<TileEntity> selection;
    private GameWorld world;
    /// <summary>
    /// Rebuilt by every call to Next, and used so a wall reached twice is added only once.
    /// </summary>
    private List<TileEntity> addedSelection;

    public MultiSelector(GameWorld world)
    {
        this.world = world;
    }

    public bool HasNext(List<TileEntity> selection)
    {
        this.selection = selection;

        if (CanSelectWallInDirection(1, 0))
        {
            return true;
        }
        if (CanSelectWallInDirection(-1, 0))
        {
            return true;
        }
        if (CanSelectWallInDirection(0, 1))
        {
            return true;
        }
        if (CanSelectWallInDirection(0, -1))
        {
            return true;
        }
        
        return false;
    }

    public List<TileEntity> Next(List<TileEntity> selection )
    {
        this.selection = selection;
        // An empty selection throws here, and in HasNext's helper as well.
        TileEntity initial = selection[0];
        
        addedSelection = new List<TileEntity>();

        // Only a wall in first place is extended; HasNext does not check this.
        if (initial.entityType != EntityType.EntityType_Wall)
        {
            return addedSelection;
        }

        SelectWallInDirection(1, 0);
        SelectWallInDirection(-1, 0);
        SelectWallInDirection(0, 1);
        SelectWallInDirection(0, -1);

        return addedSelection;
    }

    /// <summary>
    /// Walks outward one tile at a time, passing over walls that are already selected, and stops at
    /// the first tile without a defence wall. For example, with the start at (5,5), (6,5) selected
    /// and (7,5) not, it returns true at (7,5).
    /// </summary>
    private bool CanSelectWallInDirection(int x, int y)
    {
        TileEntity initial = selection[0];
        TilePosition pos = initial.GetTilePos();

        TileMap map = world.tilemap;
        while(true)
        {
            pos.x += x;
            pos.y += y;
            TileEntity ent = map.GetEntityTypeAtPosition(OwnerType.Owner_Defence, pos, EntityType.EntityType_Wall);
            if (ent != null)
            {
                if (!selection.Contains(ent))
                {
                    return true;
                }
            }
            else
            {
                break;
            }
        }
        return false;
    }

    private void SelectWallInDirection(int x, int y)
    {
        TileEntity initial = selection[0];
        TilePosition pos = initial.GetTilePos();

        // True when moving along x; both branches below test the neighbours perpendicular to the
        // walk.
        bool verticalOperation = x != 0;

        TileMap map = world.tilemap;
        
        // Starts true so the first new wall is always taken, even if it is a junction.
        bool lastWasCorner = true;
        while (true)
        {
            pos.x += x;
            pos.y += y;
            TileEntity ent = map.GetEntityTypeAtPosition(OwnerType.Owner_Defence, pos, EntityType.EntityType_Wall);
            if (ent != null)
            {
                // Set when the wall has a wall beside it across the walk, as at a corner, junction
                // or doubled wall.
                bool verticalDblWall = false;
                if (verticalOperation)
                {
                    if (map.GetEntityTypeAtPosition(OwnerType.Owner_Defence, new TilePosition(pos.x, pos.y - 1), EntityType.EntityType_Wall) != null || 
                        map.GetEntityTypeAtPosition(OwnerType.Owner_Defence, new TilePosition(pos.x, pos.y + 1), EntityType.EntityType_Wall) != null)
                    {
                        verticalDblWall = true;
                    }
                }
                if (!verticalOperation)
                {
                    if (map.GetEntityTypeAtPosition(OwnerType.Owner_Defence, new TilePosition(pos.x + 1, pos.y), EntityType.EntityType_Wall) != null || 
                        map.GetEntityTypeAtPosition(OwnerType.Owner_Defence, new TilePosition(pos.x - 1, pos.y), EntityType.EntityType_Wall) != null)
                    {
                        verticalDblWall = true;
                    }
                }
                
                if (!selection.Contains(ent) && !addedSelection.Contains(ent))
                {
                    if (verticalDblWall)
                    {
                        // A junction that follows a plain wall ends the run without being added.
                        // For example, walking +x from (0,0): (1,0) is plain and gets added; (2,0)
                        // has a wall at (2,1), so the walk stops there.
                        if (!lastWasCorner)
                        {
                            break;
                        }
                    }
                    addedSelection.Add(ent);
                    lastWasCorner = verticalDblWall;
                }
                else
                {
                    // Walls that are already selected are passed over, and they reset the flag so
                    // that a junction right after them is accepted.
                    lastWasCorner = true;
                }
            }
            else
            {
                break;
            }
        }
    }
}
