/*
 * Blows up its entity shortly after any potential target comes within range. Init watches the tile
 * containers in range, and any entity added there asks for a new search. While no countdown runs,
 * Update searches whenever asked. When a candidate's nearest tile is within range, a fixed 0.7
 * second fuse starts and the entity goes active. Once the fuse is lit, no more searches run and
 * the blast happens even if the target leaves.
 */
using UnityEngine;
using System.Collections.Generic;
public class SelfDestructEntityComponent : TileEntityComponent
{
    /// <summary>
    /// A negative value means no fuse is lit. Any value of 0 or more is a running countdown.
    /// </summary>
    private float timeToSelfDestruct = -1.0f;
    private float attackRadius = 0.0f;
    private float sqrRange = 0.0f;
	private bool invalidated = false;
    private List<TileContainer> containers;

    private const float SelfDestructDelay = 0.7f;

    public SelfDestructEntityComponent(float range)
    {
        attackRadius = range;
        sqrRange = range * range;
    }

    public override void Init()
    {
        // Set here so the first Update searches at once.
        invalidated = true;
        containers = parent.parentTileMap.GetTileContainersWithinRange(parent, attackRadius);
        foreach (TileContainer container in containers)
        {
            container.onAddEntity += OnMovementWithinRadius;
        }
    }

    public void OnMovementWithinRadius()
    {
        invalidated = true;
    }

    public override void Update(float timeDelta)
    {
        if (parent.State != TileEntityStateType.TileEntityState_Underconstruction)
        {
            if (timeToSelfDestruct >= 0.0f)
            {
                timeToSelfDestruct -= timeDelta;

                if (timeToSelfDestruct <= 0.0f)
                {
                    SelfDestruct();
                }
            }
            else if (invalidated == true)
            {
                FindTarget();
            }
        }
    }

    public void FindTarget()
    {
        TileEntity bestTarget = null;

        Vector2 entityPos = parent.GetFullTilePositionForCentre();
        float bestDistSqrd = sqrRange;

        List<TileEntity> candidates = parent.parentTileMap.GetPotentialTargetsForEntityWithRange(parent, attackRadius);
        for (int i = 0; i < candidates.Count; i++)
        {
            TileEntity candidate = candidates[i];

            // -1 means no tile measured yet. A candidate with zero tiles in either dimension keeps
            // -1, which passes the check below and is chosen.
            float distSqrd = -1.0f;
            TilePosition candidateSize = candidate.GetTileSize();

            Vector2 candidatePos = candidate.GetFullTilePositionForCentre();
            // need to find closest point on taret
            for (int j = 0; j < candidateSize.x; ++j)
            {
                for (int k = 0; k < candidateSize.y; ++k)
                {
                    Vector2 tilePos = new Vector2(candidatePos.x + j, candidatePos.y + k);
                    float dist = (entityPos - tilePos).SqrMagnitude();

                    // If opponent has size > 1 tiles, it has multiple points that can be targetted.
                    // Use the closest one as our valid point
                    if (dist < distSqrd || distSqrd == -1)
                    {
                        distSqrd = dist;
                    }
                }
            }

            // Example: a range of 3 gives 9, so a nearest tile at distance 2.5 (6.25) lights the
            // fuse.
            if (distSqrd <= bestDistSqrd)
            {
                bestTarget = candidate;
                bestDistSqrd = distSqrd;
            }
        }

        if (bestTarget != null)
        {
            timeToSelfDestruct = SelfDestructDelay;
            parent.SetState(TileEntityStateType.TileEntityState_Active);
        }

        invalidated = false;
    }

    private void SelfDestruct()
    {
        // Passes true to the parent's SelfDestruct, unlike the carrier and projectile troops,
        // which pass false.
        parent.SelfDestruct(true);
    }

    public override void Destroy()
    {
    }

    public override void HandleMessage(TileEntityMessageType msg, object payload)
    {

    }
}
