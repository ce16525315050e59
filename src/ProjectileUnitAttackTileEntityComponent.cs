/*
 * Spawns the shot for a troop's regular attack and can limit how many attacks the troop gets. Each
 * DoAttack call creates a projectile from the `projectile` id, or a troop entity of that id when
 * the template carries projectileIsTroop, and sends it an Attack message at the inherited target.
 * When the troop template sets a positive numberOfProjectiles, the troop self-destructs once it
 * has used them all.
 */
using System;

public class ProjectileUnitAttackTileEntityComponent : AttackTileEntityComponent
{
    /// <summary>
    /// Id looked up as a projectile template, or as a troop template in the projectileIsTroop case.
    /// It is assigned from outside.
    /// </summary>
    public String projectile;
    
    TroopTemplate temp;
    private bool hasLimitedProjectiles;
    private int numberOfProjectiles;
    private int projectilesLeft;
    
    public override void Init()
    {
        // The parent's template must be a TroopTemplate. Otherwise temp is null and the next line
        // throws.
        temp = parent.template as TroopTemplate;

        if (temp.numberOfProjectiles > 0)
        {
            hasLimitedProjectiles = true;
            numberOfProjectiles = temp.numberOfProjectiles;
            projectilesLeft = numberOfProjectiles;
        }
        else
        {
            hasLimitedProjectiles = false;
            // Zero or negative counts mean unlimited; these values are never decremented because
            // hasLimitedProjectiles is false.
            numberOfProjectiles = Int32.MaxValue;
            projectilesLeft = Int32.MaxValue;
        }
    }
    
	public override void DoAttack()
    {           
        SpawnProjectile();

        if (hasLimitedProjectiles == true)
        {
            // The count drops on every DoAttack call, whether or not SpawnProjectile managed to
            // create an entity. Example: with 3 projectiles, the third call reaches 0 and the
            // troop self-destructs.
            projectilesLeft--;
            if (projectilesLeft <= 0)
            {
                parent.SelfDestruct(false);
            }
        }
    }

    public void SpawnProjectile()
    {       
        // It's possible to make this troop shoot other troops.
        // Use the troop projectile, but don't use the target's height
        if(temp != null && temp.HasTag(EntityTemplateTags.projectileIsTroop) == true)
        {
            // In this branch the id is resolved as a troop template, and the spawned troop acts as
            // the shot.
            TroopTemplate troopToSpawn = GameManager.instance.gameConfig.getTroopTemplate(projectile, true);

            if(troopToSpawn != null && parent != null && parent.parentTileMap != null && parent.parentTileMap.ownerWorld != null)
            {
				// The troop is created for the current world mode. Unlike the projectile branch,
				// its verticalHeight is not set.
				TileEntity proj = troopToSpawn.createEntity(parent.owner, parent.parentTileMap.ownerWorld.mode, false);
                proj.HandleMessage(TileEntityMessageType.Attack, target);
                parent.SetPositionOfSpawnedEntity(proj, 0);
                parent.parentTileMap.QueueForAdd(proj);
                parent.DispatchAttackToTargetEvent(null);
            }
        }
        else
        {
            ProjectileTemplate pt = GameManager.instance.gameConfig.getProjectileTemplate(projectile, true);
            
            // Each missing piece logs an error and skips this shot without throwing.
            if(pt == null)
            {
                Logger.ErrorCh("battle", ErrorCode.NOT_FOUND, "No projectile template for id '" + projectile + "'. Skipping projectile.");
                return;
            }
            if(parent.template == null)
            {
                Logger.ErrorCh("battle", ErrorCode.NOT_FOUND, "A tile entity was trying to spawn a projectile '" + projectile + "' but it didn't have a template. Skipping projectile.");
                return;
            }
            if(parent.Parameters == null)
            {
                Logger.ErrorCh("battle", ErrorCode.NOT_FOUND, "A tile entity of type '" + parent.template.id + "' was trying to spawn a projectile '" + projectile + "' but it didn't have parameters. Skipping projectile.");
                return;
            }
            if(parent.Parameters.template == null)
            {
                Logger.ErrorCh("battle", ErrorCode.NOT_FOUND, "A tile entity of type '" + parent.template.id + "' was trying to spawn a projectile '" + projectile + "' but its parameters didn't have a template. Parameters was '" + parent.Parameters + "'. Skipping projectile.");
                return;
            }

            TileEntity proj = pt.createEntity(parent.owner, parent, null);
            proj.HandleMessage(TileEntityMessageType.Attack, target);
            parent.SetPositionOfSpawnedEntity(proj, 0);
            // The projectile's height comes from the attacker's template.
            proj.verticalHeight = parent.template.projectileHeight;
            parent.parentTileMap.QueueForAdd(proj);
            parent.DispatchAttackToTargetEvent(null);
        }
    }
}
