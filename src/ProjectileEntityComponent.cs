/*
 * Flies a projectile to its target, does damage on arrival and can spawn chained projectiles. An
 * Attack message supplies the target. With instantHit, Update snaps to the target and hits on the
 * second update. Otherwise it steers each frame along a parabola or straight line until it is
 * close enough or starts moving away, then does damage and destroys itself. A target that dies
 * mid-flight makes the projectile vanish without doing damage. Subclasses can override the offset,
 * spread, arrival test, target checks and damage steps.
 */
using System.Collections.Generic;
using UnityEngine;

public class ProjectileEntityComponent : TileEntityComponent
{
	/// <summary>
	/// Cleared when the target dies or after damage is done.
	/// </summary>
	public ITileEntityTarget currentTarget;

	public Vector2 TargetPositionOnDamage { get; private set; }

	public TileEntity projectileParent;

	public float attackDamage;

	public float speed;

	public float splashDamage;

	private Vector2 startPosition;

	private float focusHeight;

	/// <summary>
	/// In instant mode this delays the hit by one update; in flight mode it triggers a priming
	/// flight call on the first frame.
	/// </summary>
	private bool firstUpdate;

	public string buffId;

	public float buffTime;

	protected Vector2 offset;

	public float startHeight;

	private float endHeight;

	public bool instantHit;

	public int chainStep;

	public float chainRadius;

	public float minChainRadius;

	/// <summary>
	/// Squared distance on the previous frame; it starts at float max so the first frame can never
	/// count as an overshoot.
	/// </summary>
	private float lastMag;

	public float secondaryChance;

	public float secondaryDamage;

	public float secondarySplashTiles;

	public Vector2 spreadOffset;

	private bool ignoreWalls;

	/// <summary>
	/// Starting distance measured in the projectile's own tile widths; above 1 it can allow
	/// parabolic flight.
	/// </summary>
	private float initialTileDistanceFromTarget;

	public override void Init()
	{
		ProjectileTemplate projectileTemplate = parent.template as ProjectileTemplate;
		startPosition = parent.GetFullTilePosition();
		focusHeight = projectileTemplate.curveHeight;
		firstUpdate = true;
		ignoreWalls = projectileTemplate.HasTag(EntityTemplateTags.nowalls);
		// Canvas mode aims dead centre with no random offset.
		if (parent.parentTileMap.ownerWorld.mode == TileWorldMode.Canvas)
		{
			offset = new Vector2(0f, 0f);
		}
		else
		{
			CalculateOffset();
		}
		CalculateSpreadTilesOffset();
		initialTileDistanceFromTarget = GetDistanceFromStartPositionToTarget() / (float)parent.GetTileSize().x;
		lastMag = 3.40282347E+38f;
	}

	protected virtual void CalculateOffset()
	{
		// A random 0.1 to 0.4 fraction on each axis is flipped toward the shooter and scaled by
		// the target's size. For example, 0.3 on a 3-wide target with the shooter on the left
		// becomes -0.9 tiles. endHeight is set only when a target exists.
		offset = new Vector2(BattleRandomGenerator.GetInstance().Range(0.1f, 0.4f), BattleRandomGenerator.GetInstance().Range(0.1f, 0.4f));
		if (currentTarget != null)
		{
			Vector2 fromTarget = parent.GetPositionForTargetting() - currentTarget.GetPositionForTargetting();
			if (fromTarget.x < 0f)
			{
				offset.x *= -1f;
			}
			if (fromTarget.y < 0f)
			{
				offset.y *= -1f;
			}
			offset.x *= (float)currentTarget.GetTileSize().x;
			offset.y *= (float)currentTarget.GetTileSize().y;
			endHeight = currentTarget.GetProjectileHeight();
		}
	}

	protected virtual void CalculateSpreadTilesOffset()
	{
		spreadOffset = new Vector2(0f, 0f);
	}

	public override void Update(float timeDelta)
	{
		if (instantHit)
		{
			if (!firstUpdate)
			{
				Vector2 targetPosition = GetTargetPosition();
				// Splits the aim point into a whole tile and a fractional offset: (4.75, 2.25)
				// becomes tile (4, 2) with offset (0.75, 0.25).
				parent.SetTilePosition(new TilePosition((int)targetPosition.x, (int)targetPosition.y));
				parent.SetTileOffset(new Vector2(targetPosition.x - (float)(int)targetPosition.x, targetPosition.y - (float)(int)targetPosition.y));
				if (currentTarget != null && currentTarget.GetEntity() != null)
				{
					parent.verticalHeight = currentTarget.GetEntity().template.projectileHeight;
				}
				DoDamage();
				parent.Destroy();
			}
			else
			{
				firstUpdate = false;
			}
		}
		else
		{
			bool done = true;
			if (TargetIsValid())
			{
				done = false;
				// The flight update still runs on the frame of the hit, before the projectile is
				// destroyed.
				if (ProgressTowardsTarget(timeDelta))
				{
					DoDamage();
					done = true;
					ProjectileTemplate projectileTemplate = parent.template as ProjectileTemplate;
					if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.AllowProjectilesScreenShake) && projectileTemplate.shakeOnImpact == 1)
					{
						ScreenShakeViewComponent screenShaker = WorldView.current.ScreenShaker;
						if (screenShaker != null)
						{
							screenShaker.Shake(projectileTemplate.shakeIntensity, projectileTemplate.shakeDuration);
						}
					}
				}
				ProjectileTemplate flightTemplate = parent.template as ProjectileTemplate;
				if (ShouldUseParabolaFlight(flightTemplate))
				{
					UpdateParabola(timeDelta);
				}
				else
				{
					UpdateLinearFlight(timeDelta);
				}
			}
			if (done)
			{
				parent.Destroy();
			}
		}
	}

	private bool ShouldUseParabolaFlight(ProjectileTemplate projectileTemplate)
	{
		bool result = false;
		if (projectileTemplate != null)
		{
			bool fallsFromSky = projectileTemplate.fallsFromSky > 0f;
			bool farFromTarget = initialTileDistanceFromTarget > 1f;
			// Falling projectiles always arc. Others arc only when they start more than one tile
			// away and are either an unchained shot or a chain step whose template allows arcs.
			result = fallsFromSky || (farFromTarget && (chainStep <= 1 || projectileTemplate.hasChainParabola == 1));
		}
		return result;
	}

	protected virtual void UpdateParabola(float timeDelta)
	{
		if (firstUpdate)
		{
			firstUpdate = false;
			// The first frame primes the curve with a position one step back along the current
			// velocity.
			parent.UpdateParabola(parent.GetFullTilePosition() - parent.velocity * timeDelta, startPosition, GetTargetPosition(), focusHeight, timeDelta, startHeight, endHeight);
		}
		parent.UpdateParabola(parent.GetFullTilePosition(), startPosition, GetTargetPosition(), focusHeight, timeDelta, startHeight, endHeight);
	}

	private void UpdateLinearFlight(float timeDelta)
	{
		if (firstUpdate)
		{
			firstUpdate = false;
			parent.UpdateLinearFlight(parent.GetFullTilePosition() - parent.velocity * timeDelta, startPosition, GetTargetPosition(), timeDelta, startHeight, endHeight);
		}
		parent.UpdateLinearFlight(parent.GetFullTilePosition(), startPosition, GetTargetPosition(), timeDelta, startHeight, endHeight);
	}

	protected virtual bool ProgressTowardsTarget(float timeDelta)
	{
		bool result = false;
		Vector2 toTarget = GetTargetPosition() - parent.GetFullTilePosition();
		float sqrMagnitude = toTarget.sqrMagnitude;
		// Arrival happens when the squared distance is at most speed times timeDelta, or when the
		// distance grew since the last frame. With speed 10 and timeDelta 0.02 the limit is 0.2,
		// about 0.45 tiles.
		if (sqrMagnitude <= speed * timeDelta || sqrMagnitude > lastMag)
		{
			result = true;
		}
		else
		{
			parent.velocity = toTarget.normalized * speed;
		}
		lastMag = sqrMagnitude;
		return result;
	}

	protected virtual bool TargetIsValid()
	{
		if (currentTarget != null && !currentTarget.IsAlive())
		{
			currentTarget = null;
		}
		return currentTarget != null;
	}

	public virtual Vector2 GetTargetPosition()
	{
		if (currentTarget != null)
		{
			// The aim point is the target point plus random offset and spread; with no target it
			// is the projectile's own centre.
			return currentTarget.GetPositionForTargetting() + offset + spreadOffset;
		}
		return parent.GetFullTilePositionForCentre();
	}

	protected float GetDistanceFromStartPositionToTarget()
	{
		if (currentTarget != null)
		{
			return (parent.GetPositionForTargetting() - currentTarget.GetPositionForTargetting()).magnitude;
		}
		return 0f;
	}

	public void DoDamage()
	{
		// Canvas mode skips damage and chaining but still records the impact point.
		if (parent.parentTileMap.ownerWorld.mode != TileWorldMode.Canvas)
		{
			DoDamageToTargets();
			// Chaining continues while this step is below the template's chain length.
			if (chainStep < (parent.template as ProjectileTemplate).chainLength)
			{
				DoChaining();
			}
		}
		if ((parent.template as ProjectileTemplate).doesNotTarget == 1)
		{
			TargetPositionOnDamage = parent.GetFullTilePosition();
		}
		else
		{
			// For targeting projectiles, currentTarget must still be set here.
			TargetPositionOnDamage = currentTarget.GetPositionForTargetting() + spreadOffset;
		}
		FinishDoingDamage();
	}

	protected virtual void FinishDoingDamage()
	{
		currentTarget = null;
	}

	protected virtual void DoDamageToTargets()
	{
		if (currentTarget != null)
		{
			parent.DoDamageToEntityWithProjectile(currentTarget.GetEntity(), this);
		}
	}

	private bool IsPreferedChainingTarget(TileEntity entity)
	{
		// A feature flag chooses between a template tag and weakToLightning as the preference
		// test.
		if (GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.PAN6383SwapToDataDrivenChainPreference))
		{
			return entity.template.HasTag(EntityTemplateTags.chainingPreferedTarget);
		}
		return entity.weakToLightning();
	}

	private void DoChaining()
	{
		ProjectileTemplate projectileTemplate = parent.template as ProjectileTemplate;
		// Chained projectiles use this projectile's template unless a chain projectile id resolves
		// to another one.
		ProjectileTemplate chainTemplate = parent.template as ProjectileTemplate;
		string chainProjectileId = projectileTemplate.chainProjectileId;
		if (!string.IsNullOrEmpty(chainProjectileId))
		{
			ProjectileTemplate foundTemplate = GameManager.instance.gameConfig.getProjectileTemplate(chainProjectileId, true);
			if (foundTemplate != null)
			{
				chainTemplate = foundTemplate;
			}
		}
		if (chainTemplate.doesNotTarget == 1)
		{
			SpawnUnguidedSpreadedChainProjectiles();
			return;
		}
		Vector2 targetPosition = GetTargetPosition();
		float maxDistanceSq = chainRadius * chainRadius;
		float minDistanceSq = minChainRadius * minChainRadius;
		List<TileEntity> potentialTargetsForEntityWithRange = parent.parentTileMap.GetPotentialTargetsForEntityWithRange(parent, chainRadius);
		List<TileEntity> ringTargets = new List<TileEntity>();
		List<TileEntity> innerTargets = new List<TileEntity>();
		for (int i = 0; i < potentialTargetsForEntityWithRange.Count; i++)
		{
			TileEntity tileEntity = potentialTargetsForEntityWithRange[i];
			if (ignoreWalls && tileEntity.GetEntityType() == EntityType.EntityType_Wall)
			{
				continue;
			}
			// Skips the projectile itself and the entity just hit. Each footprint tile is tested,
			// and the first tile inside chainRadius sorts the entity into the ring (at or beyond
			// minChainRadius) or the inner set. Setting j and k to 1000 leaves both loops, so an
			// entity is added only once.
			if (tileEntity != parent && tileEntity != currentTarget.GetEntity())
			{
				Vector2 fullTilePosition = tileEntity.GetFullTilePosition();
				for (int j = 0; j < tileEntity.GetTileSize().x; j++)
				{
					for (int k = 0; k < tileEntity.GetTileSize().y; k++)
					{
						Vector2 tilePosition = fullTilePosition + new Vector2(j, k);
						float distanceSq = (targetPosition - tilePosition).SqrMagnitude();
						if (!(distanceSq < maxDistanceSq))
						{
							continue;
						}
						if (distanceSq >= minDistanceSq)
						{
							ringTargets.Add(tileEntity);
						}
						else
						{
							innerTargets.Add(tileEntity);
						}
						j = 1000;
						k = 1000;
					}
				}
			}
		}
		List<TileEntity> chosenTargets = new List<TileEntity>();
		int chainsPerFork = projectileTemplate.branchesPerChain;
		for (int l = 0; l < chainsPerFork; l++)
		{
			// Ring targets are used before inner ones. Each chosen target is removed from its pool
			// so no entity gets two branches, and branches with nothing left are skipped.
			List<TileEntity> pool = ((ringTargets.Count > 0) ? ringTargets : innerTargets);
			if (pool.Count <= 0)
			{
				continue;
			}
			int index = BattleRandomGenerator.GetInstance().Range(0, pool.Count);
			TileEntity target = pool[index];
			// If the random pick is not a preferred target, it is swapped for the last preferred
			// candidate in the pool, if any.
			if (!IsPreferedChainingTarget(target))
			{
				for (int m = 0; m < pool.Count; m++)
				{
					TileEntity candidate = pool[m];
					if (IsPreferedChainingTarget(candidate))
					{
						target = candidate;
					}
				}
			}
			pool.Remove(target);
			chosenTargets.Add(target);
		}
		for (int n = 0; n < chosenTargets.Count; n++)
		{
			TileEntity target = chosenTargets[n];
			// Each branch carries this projectile's damage times the chain multiplier, so 100 with
			// 0.5 becomes 50. It starts at this projectile's tile, offset and height, is queued
			// onto the map, and is then sent Attack.
			TileEntity projectile = chainTemplate.createEntity(parent.owner, attackDamage * projectileTemplate.chainDamageMultiplier, splashDamage, buffId, buffTime, endHeight, projectileParent, chainStep + 1);
			projectile.SetInitialTilePosition(parent.parentTileMap, parent.GetTilePos());
			projectile.SetTileOffset(parent.GetTileOffset());
			projectile.verticalHeight = parent.verticalHeight;
			parent.parentTileMap.QueueForAdd(projectile);
			projectile.HandleMessage(TileEntityMessageType.Attack, target);
		}
	}

	private void SpawnUnguidedSpreadedChainProjectiles()
	{
		ProjectileTemplate projectileTemplate = parent.template as ProjectileTemplate;
		string chainProjectileId = projectileTemplate.chainProjectileId;
		if (!string.IsNullOrEmpty(chainProjectileId))
		{
			ProjectileTemplate chainTemplate = GameManager.instance.gameConfig.getProjectileTemplate(chainProjectileId, true);
			if (chainTemplate != null)
			{
				projectileTemplate = chainTemplate;
			}
		}
		// attackDamage is scaled in place using the chain template's multiplier, while the branch
		// count comes from this projectile's own template.
		attackDamage *= projectileTemplate.chainDamageMultiplier;
		int chainsPerFork = (parent.template as ProjectileTemplate).branchesPerChain;
		for (int i = 0; i < chainsPerFork; i++)
		{
			TileEntity tileEntity = projectileTemplate.createEntity(parent.owner, attackDamage, splashDamage, buffId, buffTime, endHeight, projectileParent, chainStep + 1);
			tileEntity.SetInitialTilePosition(parent.parentTileMap, parent.GetTilePos());
			tileEntity.SetTileOffset(parent.GetTileOffset());
			tileEntity.verticalHeight = parent.verticalHeight;
			parent.parentTileMap.QueueForAdd(tileEntity);
			ITileEntityTarget msg = parent;
			// Each unguided branch gets this projectile itself as its target.
			tileEntity.HandleMessage(TileEntityMessageType.Attack, msg);
		}
	}

	public override void Destroy()
	{
	}

	public override void HandleMessage(TileEntityMessageType msg, object payload)
	{
		if (msg == TileEntityMessageType.Attack)
		{
			parent.SetState(TileEntityStateType.TileEntityState_Attacking);
			// The payload must implement ITileEntityTarget, or the cast throws.
			SetTarget((ITileEntityTarget)payload);
		}
	}

	protected virtual void SetTarget(ITileEntityTarget payload)
	{
		currentTarget = payload;
	}

	public override void PopulateComponentsForGameObject(GameObject gameObject, TileWorldMode mode)
	{
		gameObject.AddComponent<ProjectileViewComponent>();
	}
}
