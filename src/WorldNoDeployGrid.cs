/*
 * Draws a red outline around the cells where deployment is not allowed, and rebuilds it each time
 * the world's tilemap reports a newly generated deployability map. Awake subscribes to that event
 * and OnDestroy unsubscribes, but only when a current WorldView existed at Awake. Each rebuild
 * first clears every child object. Then, for each blocked cell, it picks a line or corner sprite
 * and a yaw from which of its neighbours are deployable, and places the sprite as a child at the
 * cell's coordinates.
 */
using UnityEngine;

public class WorldNoDeployGrid : MonoBehaviour {
    private static string SpriteSide = "NoDeployLine";
    private static string SpriteSideOpen = "NoDeployOutward";
    private static string SpriteSideClosed = "NoDeployInward";

    private GameWorld _world;

    void Awake() {
        var world = WorldView.current;
        if(world) {
            _world = world.world;
            _world.tilemap.onDeployMapGenerated += HandleDeployMapGenerated;
        }
    }

    void HandleDeployMapGenerated (TileMap map, DeployabilityMap deployabilityMap)
    {
        UIUtils.RemoveAllChildren(gameObject);
        var spriteName = "";
        var trans = transform;
        int rotation = 0;
        var spriteScale = Vector3.one*0.54f;
        var spriteColor = new Color(1, 0.2f, 0.2f, 0.8f);
        var mapSprite = new Vector3();
        // Both axes run from size-1 down to 1, so row and column 0 are never visited.
        for(int i = map.size.x-1 ;i > 0; i--) {
            for(int j = map.size.y-1 ;j > 0; j--) {
                if (!deployabilityMap.CanDeployAtPoint(i, j)) {
                    spriteName = SpriteSide;
                    var nextDeployable = deployabilityMap.CanDeployAtPoint(i - 1, j);
                    var nextDeployableLeft = deployabilityMap.CanDeployAtPoint(i, j + 1);
                    var nextDeployableDown = deployabilityMap.CanDeployAtPoint(i, j - 1);
                    var nextDeployableRight = deployabilityMap.CanDeployAtPoint(i + 1, j);
                    // Orthogonal neighbours are tested in a fixed priority: (i,j-1), (i-1,j),
                    // (i,j+1), (i+1,j). A second deployable neighbour only turns the straight edge
                    // into an outward corner. For example, with (i,j-1) and (i-1,j) deployable the
                    // cell gets the outward corner at 180 degrees, but with only (i,j-1)
                    // deployable it gets a straight edge at 90.
                    if(nextDeployableDown) {
                        rotation = 90;
                        if(nextDeployable) {
                            spriteName = SpriteSideOpen;
                            rotation = 180;
                        }
                        else if(nextDeployableRight) {
                            spriteName = SpriteSideOpen;
                        }
                    }
                    else if(nextDeployable) {
                        rotation = 180;
                        if(nextDeployableLeft) {
                            spriteName = SpriteSideOpen;
                            rotation = -90;
                        }
                    }
                    else if(nextDeployableLeft) {
                        rotation = -90;
                        if(nextDeployableRight) {
                            spriteName = SpriteSideOpen;
                            rotation = 0;
                        }
                    }
                    else if(nextDeployableRight)
                        rotation = 0;
                    else if(deployabilityMap.CanDeployAtPoint(i+1,j+1))
                    {
                        spriteName = SpriteSideClosed;
                        rotation = 0;
                    }
                    else if(deployabilityMap.CanDeployAtPoint(i+1,j-1))
                    {
                        spriteName = SpriteSideClosed;
                        rotation = 90;
                    }
                    else if(deployabilityMap.CanDeployAtPoint(i-1,j+1))
                    {
                        spriteName = SpriteSideClosed;
                        rotation = -90;
                    }
                    else if(deployabilityMap.CanDeployAtPoint(i-1,j-1))
                    {
                        spriteName = SpriteSideClosed;
                        rotation = 180;
                    }
                    else
                        spriteName = null;
                    // Every branch that leaves a sprite name also sets rotation, so the value
                    // carried over from the previous cell is never used.
                    if(spriteName != null)
                    {
                        var outerObject = new GameObject();
                        mapSprite.x = i;
                        mapSprite.z = j;
                        var mapSpriteTransform = outerObject.transform;
                        mapSpriteTransform.parent = trans;
                        mapSpriteTransform.localPosition = mapSprite;
                        // The fixed 90-degree X rotation is combined with the chosen yaw, and the
                        // position is (i, 0, j) in this object's local space.
                        mapSpriteTransform.rotation = Quaternion.Euler(90, rotation, 0);
                        var sprite = TileViewUtils.AddTileSpriteComponents(outerObject, SpritesLibrary.spritesCollection, spriteName);
                        sprite.scale = spriteScale;
                        sprite.color = spriteColor;
                    }
                }
            }
        }
    }

    void OnDestroy() {
        if(_world != null)
            _world.tilemap.onDeployMapGenerated -= HandleDeployMapGenerated;
    }
}
