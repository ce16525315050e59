/*
 * Draws a lane of path tiles from a point in the direction leading away from the nearest map side,
 * stepping tile by tile until the lane leaves the map. All tiles hang under one parent object, so
 * hiding destroys that object and the lane with it, and that object's presence is what IsBusy
 * reports.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class DirectionEditor : MonoBehaviour
{
    private Vector2 _position;
    private Vector2 _size;
    private Vector2 _direction;
    private GameObject _directionEffect;
    private float _highlightTime;
    private bool _canDeployAnywhere;

    public void ShowDirectionFromPositionAndSize(Vector2 position, Vector2 size)
    {
        ShowDirectionFromPositionAndSize(position, size, false);
    }

    public void ShowDirectionFromPositionAndSize(Vector2 position, Vector2 size, bool canDeployAnywhere)
    {
        // While a lane exists, a call for the same position does nothing, even if the size or the
        // deploy flag has changed.
        if(!IsBusy || position != _position)
        {
            _position = position;
            _size = size;
            _canDeployAnywhere = canDeployAnywhere;
            CreateDirectionIndicator();
        }
    }

    private void CreateDirectionIndicator()
    {
        HideDirection();
        // The old lane is removed first, so at most one lane exists per editor.
        _directionEffect = new GameObject("directionLane");
        _direction = DirectionalSpawnUtils.ChooseRollDirectionAwayFromClosestMapSide(_position, _size, WorldView.current.world.tilemap);
        CreateTilesForPositionAndDirection(_position, _direction);
    }

    public bool IsBusy
    {
        get { return _directionEffect != null; }
    }

    public void HideDirection()
    {
        if(_directionEffect != null)
        {
            GameObject.Destroy(_directionEffect);
            _directionEffect = null;
        }
    }

    private List<GameObject> CreateTilesForPositionAndDirection(Vector2 position, Vector2 direction)
    {
        var tileObjects = new List<GameObject>();
        // No lane is drawn unless the start tile is in bounds and deployable, or deployment is
        // allowed anywhere.
        if(IsPositionValidForDeploy(position))
        {
            while(IsTileInWorldBounds(position))
            {
                GameObject tileObject = CreateTileForPositionAndDirection(position, direction);
                tileObjects.Add(tileObject);
                position += direction;
            }
        }

        return tileObjects;
    }

    private bool IsPositionValidForDeploy(Vector2 position)
    {
        return IsTileInWorldBounds(position) && CanDeployAtTile(position);
    }

    private TilePosition GetTilePositionForPosition(Vector2 position)
    {
        // Floor rather than a cast keeps negative coordinates on the right tile: -0.5 maps to -1,
        // not 0.
        return new TilePosition((int)Math.Floor(position.x), (int)Math.Floor(position.y));
    }

    private bool IsTileInWorldBounds(Vector2 position)
    {
        TilePosition tp = GetTilePositionForPosition(position);
        return WorldView.current.world.tilemap.IsTileWithinBounds(tp.x, tp.y);
    }

    private bool CanDeployAtTile(Vector2 position)
    {
        TilePosition tp = GetTilePositionForPosition(position);
        return _canDeployAnywhere || WorldView.current.world.tilemap.CanDeployAtTilePosition(tp, false);
    }

    private GameObject CreateTileForPositionAndDirection(Vector2 position, Vector2 direction)
    {
        GameObject tileObject = new GameObject("AttackPath");
        tk2dSprite tileSprite = TileViewUtils.AddTileSpriteComponents(tileObject, SpritesLibrary.spritesCollection, "AttackPath");
        tileSprite.scale = new Vector3(0.93f,0.93f,0.93f);
        // The two flips turn one sprite to four axis directions: (1,0) flips both axes, (-1,0)
        // flips neither, (0,1) flips only X and (0,-1) flips only Y.
        tileSprite.FlipX = direction.x > 0 || direction.y > 0;
        tileSprite.FlipY = direction.x > 0 || direction.y < 0;

        TileViewUtils.FaceToWorldCamera(tileObject.transform);
        tileObject.transform.parent = _directionEffect.transform;
        tileObject.transform.localPosition = new Vector3(position.x, 0, position.y);
        TileViewUtils.PushAwayFromCamera(tileObject, 20f, WorldView.current.Camera);

        return tileObject;
    }
}
