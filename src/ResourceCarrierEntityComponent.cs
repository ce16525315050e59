/*
 * Moves a resource carrier between a building and a point next to it, and finishes by removing
 * itself. Outside the walking state, it delivers after more than 0.1 seconds. Without a target, it
 * delivers at once. While walking, a carrier that is coming sends villagers to celebrate every 1
 * to 5 seconds and picks a fresh aim point. On arrival, a coming carrier stops and goes idle,
 * which leads to delivery on a later update; a leaving carrier delivers on arrival. A leaving
 * carrier within about 2.2 tiles also activates the target's guild hall canvas.
 */
using System;
using UnityEngine;

public class ResourceCarrierEntityComponent : CanvasUnitEntityComponent
{
    public ResourceTypes resourceType;

    public int resourceAmount;

    public float timeAtBuilding = 0;

    public float timeSinceCelebration;

    /// <summary>
    /// Chooses the approach side in CalcTargetPos and whether DoDelivery credits the resource.
    /// SetComing must be called before Init for the first aim point to use it.
    /// </summary>
    private bool coming;

    public override void Init()
    {
        base.Init();
        parent.SetState(TileEntityStateType.TileEntityState_Walking);
        timeSinceCelebration = NonBattleRandomGenerator.GetInstance().Range(1.0f, 5.0f);
        if(currentTarget != null)
            CalcTargetPos(currentTarget);
    }

    protected override void DoUpdate(float timeDelta)
    {
        if (parent.State != TileEntityStateType.TileEntityState_Walking)
        {
            timeAtBuilding += timeDelta;
            // Example: a carrier set idle on arrival delivers on the first update after more than
            // 0.1 seconds have passed.
            if (timeAtBuilding > 0.1f)
                DoDelivery();
        }
        else if(currentTarget == null)
        {
            DoDelivery();
        }
        else
        {
            timeSinceCelebration -= timeDelta;

            if (timeSinceCelebration <= 0 && coming)
            {
                timeSinceCelebration = NonBattleRandomGenerator.GetInstance().Range(1.0f, 5.0f);
                parent.parentTileMap.SendVillagersToCelebrateNewBuilding(this.parent, 0.1f);

                CalcTargetPos(this.currentTarget);
            }

            Vector2 posDiff = targetPos - parent.GetFullTilePosition();
            float distSqrd = posDiff.sqrMagnitude;

            // A squared distance of 0.5 means within about 0.71 tiles of the aim point.
            if (distSqrd <= 0.5f)
            {
                if (coming)
                {
                    parent.velocity = Vector2.zero;
                    parent.SetState(TileEntityStateType.TileEntityState_Idle);
                }
                else
                {
                    DoDelivery();
                }
            }
            else if (distSqrd <= 5.0f && !coming)
            {
                TileEntity targetBuildingEntity = CurrentTarget.GetEntity();

                if (targetBuildingEntity != null)
                {
                    GuildHallTileEntityComponent guildHallComponent = targetBuildingEntity.FindComponentType<GuildHallTileEntityComponent>();
                    if (guildHallComponent != null)
                    {
                        guildHallComponent.SetActiveOnCanvas();
                    }
                }
            }
        }
    }

    private void DoDelivery()
    {
        // The carrier removes itself even when no resource is credited.
        parent.SelfDestruct(false);

        if (currentTarget != null)
        {
            TileEntity targetBuildingEntity = currentTarget.GetEntity();

            // Ensure that it was coming from the building it is heading towards.
            if (targetBuildingEntity != null && coming == true)
            {
                targetBuildingEntity.TriggerFakeAddResource(resourceType, resourceAmount);
            }
        }
    }

    public void CalcTargetPos(ITileEntityTarget target, bool moveAround = false)
    {
        TilePosition tempTargetPos = target.GetEntity().GetTilePos();

        if (coming)
        {
            // A coming carrier aims past the building's far edge on y, using the target's tile
            // height; a leaving carrier aims 2 tiles along x and 1 along y from the building's
            // tile position.
            tempTargetPos.y += target.GetTileSize().y;
        }
        else
        {
            tempTargetPos.x += 2;
            tempTargetPos.y++;
        }

        Vector2 start = parent.GetFullTilePositionForCentre();
        Vector2 center = tempTargetPos.ToVector2();

        Vector2 delta = start - center;

        float offset = NonBattleRandomGenerator.GetInstance().Range(-0.5f, 0.5f);
        // The aim point slides along the line from that point toward the carrier by -0.5 to 0.5
        // tiles. Example: the point (10, 12) with the carrier at (10, 17) and an offset of 0.3
        // gives (10, 12.3).
        targetPos = center + delta.normalized * offset;

        SetVelocity();
    }

    protected override bool ShouldWalkIntoTargetBuilding()
    {
        return true;
    }

    public override void Destroy()
    { }

    public override bool CanJoinConga() 
    {
        return false; 
    }

    public void SetEndPoint(TileEntity endPoint)
    {
        currentTarget = endPoint;
    }

    public void SetComing(bool coming)
    {
        this.coming = coming;
    }

}
