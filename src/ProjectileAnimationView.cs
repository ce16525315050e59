using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class ProjectileAnimationView : BaseWorldComponent
{
	public List<ParticleEmitter> ParticleEmitters;
	public GameObject ExplosionPrefab;
	
	public bool persistentTrail = true;
	public bool persistentParticleSystems = true;
	
	public void OnEntityDestroy()
	{
		// While paused, the projectile leaves no impact effects at all.
		if( GameManager.instance.activeWorld.IsPaused() ) {
			return;
		}
		
		var projectileComponent = TileEntity.FindComponentType<ProjectileEntityComponent>();
		// The damage position is 2D; x and y map to world x and z.
		var impactLocation = projectileComponent.TargetPositionOnDamage;
		
		// Move to where we actually hit just in case our animations are ahead of the game-play
		this.transform.localPosition = new Vector3(impactLocation.x, 0, impactLocation.y);
		
		// Stop spawning more particles
		if (ParticleEmitters != null)
		{
			foreach (ParticleEmitter emitter in ParticleEmitters)
			{
				if (emitter != null)
				{
					ParticleAnimator particleAnim = emitter.GetComponent<ParticleAnimator>();
					if (particleAnim != null)
					{
						// Detached emitters stop emitting and destroy themselves once their
						// particles die, so existing particles outlive the projectile.
						particleAnim.autodestruct = true;
					}
					
					emitter.transform.parent = transform.parent;
					emitter.emit = false;
				}
			}
		}
        
        if (persistentParticleSystems) {
            // Get all our particle system and stop them from emitting and let
            // them continue for their own lifetime
            ParticleSystem[] particleSystems = this.gameObject.GetComponentsInChildren<ParticleSystem>();
            foreach (ParticleSystem ps in particleSystems)
            {
                if (ps != null)
                {
                    ps.enableEmission = false;
                    // Unparented so the projectile's destruction does not remove particles still
                    // in flight.
                    ps.transform.parent = null;
                }
            }	
        }
		
		// Spawn our explosion effect
		if (ExplosionPrefab)
		{
			var createdExplosion = ((GameObject)Instantiate(ExplosionPrefab));
			// Placed after the snap to the impact point, so the explosion appears where the hit
			// landed.
			createdExplosion.transform.parent = transform.parent;
			createdExplosion.transform.position = transform.position;
			createdExplosion.transform.rotation = transform.rotation;
		}
		
		// Special cases for when we want to destroy some stuff and have it not immediately destroyed
		if (persistentTrail)
		{
			var trail = this.gameObject.GetComponentInChildren<TrailRenderer>();
			if (trail != null)
			{
                // The trail is unparented and autodestructs so it fades out rather than vanishing
                // with the projectile.
                trail.transform.parent = null;
				trail.autodestruct = true;
			}
		}		
	}
}
