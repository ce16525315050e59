/*
 * Steers a troop toward the nearest injured ally and stops within a reduced buff range of it. Init
 * randomises a recalculation timer so that units do not all retarget on the same frame. Update
 * either looks for a new target, every half second or so, or moves toward the current one. Near
 * blocked or costly tiles, the direct step is rotated to a neighbouring tile. The retarget and
 * direction updates share the single timeSinceRecalc timer.
 */
using UnityEngine;

  public class AllyFollowerEntityComponent :
    TileEntityComponent,
    ITargetingEntity
  {
    private ITileEntityTarget currentTarget;
    private float timeSinceRecalc;
    private float speed;
    private float sqrRange;

    public ITileEntityTarget CurrentTarget
    {
      get
      {
        return this.currentTarget;
      }
    }

    public override void Init()
    {
      // The timer starts between 0 and 0.5, and work waits until it passes 0.5, so the first check
      // comes after 0 to 0.5 seconds.
      this.timeSinceRecalc = BattleRandomGenerator.GetInstance().Range(0.0f, 0.5f);
      this.speed = this.parent.Parameters.moveTilePerSec;
      TroopEntityParameters troopParameters = this.parent.TroopParameters;
      if (troopParameters != null)
        this.sqrRange = troopParameters.allyBuffRange * troopParameters.allyBuffRange;
      // The stop distance is range divided by √2. For example, allyBuffRange 4 gives 16 × 0.5 = 8,
      // so the unit stops within about 2.83 tiles. With no troop parameters, sqrRange stays 0.
      this.sqrRange = this.sqrRange * 0.5f;
    }

    public override void Update(float timeDelta)
    {
      this.timeSinceRecalc += timeDelta;
      if (this.currentTarget == null || !this.currentTarget.IsValidTarget())
      {
        if ((double) this.timeSinceRecalc <= 0.5)
          return;
        TileEntity newTarget = this.GetNewTarget();
        // With no injured ally found, the unit stands still and keeps its old, invalid target, so
        // the next search happens after the timer passes 0.5 again.
        if (newTarget == null)
          this.parent.velocity = Vector2.zero;
        else
          this.currentTarget = (ITileEntityTarget) newTarget;
        this.timeSinceRecalc = BattleRandomGenerator.GetInstance().Range(0.0f, 0.5f);
      }
      else
      {
        if ((double) this.timeSinceRecalc > 0.5 && this.currentTarget != null)
        {
          TileEntity entity = this.currentTarget.GetEntity();
          // A target that has reached full health or died is swapped only if another candidate
          // exists. Otherwise the unit keeps following it.
          if (entity != null && (entity.GetHealth() >= entity.Parameters.HP || !entity.IsAlive()))
          {
            TileEntity newTarget = this.GetNewTarget();
            if (newTarget != null)
              this.currentTarget = (ITileEntityTarget) newTarget;
          }
        }
        Vector2 toTarget = this.currentTarget.GetPositionForTargetting() - this.parent.GetFullTilePosition();
        if ((double) toTarget.SqrMagnitude() <= (double) this.sqrRange)
        {
          this.parent.velocity = Vector2.zero;
        }
        else
        {
          // Outside stop range, the heading is only recalculated once the timer passes 0.5.
          // Between recalculations the previous velocity stays in effect.
          if ((double) this.timeSinceRecalc <= 0.5)
            return;
          bool detoured = false;
          Vector2 normalized = toTarget.normalized;
          TilePosition tileChange = this.parent.PredictTileChange(normalized);
          if (tileChange.x != 0 || tileChange.y != 0)
          {
            TilePosition tile = this.parent.GetTilePos() + tileChange;
            WalkCostNode nodeAtPosition = this.parent.parentTileMap.GetNodeAtPosition(tile);
            // This makes up to three checks, each time rotating the step one place
            // counter-clockwise around the eight neighbours, for example (1,-1) to (1,0) to (1,1)
            // to (0,1). A tile is accepted if it has a node that costs no more than an empty tile,
            // or whose distances[4] is zero.
            for (int index = 0; index < 3; ++index)
            {
              nodeAtPosition = this.parent.parentTileMap.GetNodeAtPosition(tile);
              if (nodeAtPosition != null && (nodeAtPosition.traversalCost <= GameManager.instance.gameConfig.globalSettings.emptyTileWalkCost || nodeAtPosition.distances[4] == 0))
                break;
              if (tileChange.x == 1)
              {
                if (tileChange.y < 1)
                  ++tileChange.y;
                else
                  --tileChange.x;
              }
              else if (tileChange.x == 0)
              {
                if (tileChange.y < 1)
                  ++tileChange.x;
                else
                  --tileChange.x;
              }
              else if (tileChange.y > -1)
                --tileChange.y;
              else
                ++tileChange.x;
              tile = this.parent.GetTilePos() + tileChange;
            }
            // After the loop, the node from the last lookup is used if it exists, whether or not
            // it passed the test, and the unit heads to that node's centre.
            if (nodeAtPosition != null)
            {
              Vector2 toNode = new Vector2((float) nodeAtPosition.tilePos.x + nodeAtPosition.tileOffset.x, (float) nodeAtPosition.tilePos.y + nodeAtPosition.tileOffset.y) - this.parent.GetFullTilePosition();
              this.parent.velocity = toNode.normalized * this.speed;
              detoured = true;
            }
          }
          // A detour leaves the timer above 0.5, so the heading is recalculated again on the next
          // frame until a straight step is taken.
          if (detoured)
            return;
          this.parent.velocity = normalized * this.speed;
          this.timeSinceRecalc = BattleRandomGenerator.GetInstance().Range(0.0f, 0.5f);
        }
      }
    }

    private TileEntity GetNewTarget()
    {
      // The search passes a random integer in the range 0 to 20 from the battle generator, along
      // with the troop's buff type.
      return this.parent.parentTileMap.GetClosestInjuredAllyToEntity(this.parent, BattleRandomGenerator.GetInstance().Range(0, 20), this.parent.TroopParameters.allyBuffType);
    }

    public override void Destroy()
    {
    }

    public override void HandleMessage(TileEntityMessageType msg, object payload)
    {
      if (msg != TileEntityMessageType.DoneAttacking)
        return;
      this.parent.SetState(TileEntityStateType.TileEntityState_Idle);
    }
  }
