/*
 * Fires a projectile at a fixed position taken from the target when it is set, not at the moving
 * target. It adds a small random aim offset and a random spread within a radius set by the
 * template. It damages an area around the impact once and then reports its target invalid.
 */
using System;
using UnityEngine;

public class UnguidedProjectileEntityComponent : ProjectileEntityComponent {
	bool damageDone = false;

	public UnguidedProjectileEntityComponent() {
	}

	protected override void CalculateOffset() {
		//Random offset added to be able to check situation when projectile cannot kill a troop that is being attacked
		offset = new Vector2(BattleRandomGenerator.GetInstance().Range(-0.3f, 0.3f), BattleRandomGenerator.GetInstance().Range(-0.3f, 0.3f));
	}

	protected override void CalculateSpreadTilesOffset() {
		float distanceToTarget = GetDistanceFromStartPositionToTarget();
		ProjectileTemplate projectileTemplate = parent.template as ProjectileTemplate;
		// The spread radius is converted to world units with the tile width. For example,
		// spreadTilesRadius 2 on 1-wide tiles gives 2.
		float radius = projectileTemplate.spreadTilesRadius * parent.GetTileSize().x;
		if(radius > Mathf.Epsilon)
		{
			// With the flag set, the radius is capped at the target distance. A target 1.5 away
			// limits a radius of 2 to 1.5.
			if(projectileTemplate.spreadPreventFiringBehindTroop == 1 && radius > distanceToTarget)
			{
				radius = distanceToTarget;
			}
			float innerRadius = projectileTemplate.minSpreadTilesRadius * parent.GetTileSize().x;
			// The inner radius is scaled the same way and passed with the outer radius to the
			// battle random generator.
			spreadOffset = BattleRandomGenerator.GetInstance().InsideCircle(radius, innerRadius, 360f);
		}
		else
		{
			spreadOffset = new Vector2(0f, 0f);
		}
	}

	protected override void DoDamageToTargets() {
		parent.DoDamageToAreaWithProjectile(this);
	}

	protected override void FinishDoingDamage() {
		damageDone = true;
	}

	protected override bool TargetIsValid() {
		// After damage is done the target counts as invalid, which ends the projectile's
		// targeting.
		return !damageDone;
	}

    protected override void SetTarget(ITileEntityTarget payload)
    {
        // Position and projectile height are copied once, so later movement of the target has no
        // effect.
        currentTarget = new PositionTarget(payload.GetPositionForTargetting(), payload.GetProjectileHeight());
    }
}
