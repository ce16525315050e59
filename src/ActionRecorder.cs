/*
 * Data shapes for recording a board and the player's actions on it: RecordEntity snapshots a tile
 * entity's position, id and template id, RecordAction pairs an action type with ids and
 * coordinates, and RecordedData groups both lists.
 */
using System.Collections.Generic;
using UnityEngine;

public enum RecordActionType
{
    SHOOT_STRAIGHT,
    SHOOT_ARCED,
    SWAP,
    SHUFFLE,
    ADD_COLUMN
}

public class RecordedData
{
    public List<RecordEntity> entities;
    public List<RecordAction> actions;
}

public class RecordAction
{
    public RecordActionType type;
    public string templateId;
    public int id;
    public int x;
    public int y;
}

public class RecordEntity
{
    public int x;
    public int y;
    public string templateId;
    public int id;

    public RecordEntity() { }

    public RecordEntity(TileEntity entity)
    {
        x = entity.GetTilePos().x;
        y = entity.GetTilePos().y;
        id = entity.GetId();
        templateId = entity.template.id;
    }
}

public class ActionRecorder : MonoBehaviour
{
    /// <summary>
    /// Static, so one pair of lists is shared by every ActionRecorder instance.
    /// </summary>
    static List<RecordEntity> entities;
    static List<RecordAction> records;
}
