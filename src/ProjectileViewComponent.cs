/*
 * Sets up a projectile's sprite and how it turns in flight. Projectiles with no sprite name just
 * have their renderer disabled. Arrows, ice, shuriken, bombs and spin-tagged templates rotate in
 * Update. Spin-tagged ones get a random spin rate, which goes to a child rotation component
 * instead when one exists.
 */
using UnityEngine;

public class ProjectileViewComponent : BaseWorldComponent
{
    TileEntity entity;
    bool shouldRotate;
	string type;
    /// <summary>
    /// Shared by all instances; it is passed to GetRenderVelocity each frame and replaced by its
    /// result.
    /// </summary>
    static Vector3 tempVelocity = Vector3.zero;
	float rotationPerSec;
	float rotation = 0;

	void Start()
	{
		entity = TileEntity;

        string spriteName = TileEntity.getBaseSpriteName();
        if(string.IsNullOrEmpty(spriteName)) {
            // We do not have a projectile sprite to display. Hide the component.
            if(TileEntityViewComponent.BaseAnimation != null) {
                TileEntityViewComponent.BaseAnimation.GetComponent<Renderer>().enabled = false;
            }
            // Returning here leaves shouldRotate false, so Update never rotates a projectile with
            // no sprite.
            return;
        }

		if (TileEntityViewComponent.BaseAnimation != null)
		{
			TileViewUtils.SetAnimationClipName(TileEntityViewComponent.BaseAnimation, spriteName);
		}

		type = TileEntity.template.type;

		shouldRotate = type == "arrow" || type == "ice" || type == "shuriken" || type == "bombs" || entity.template.HasTag(EntityTemplateTags.spinsInFlight);

		if (entity.template.HasTag(EntityTemplateTags.spinsInFlight))
		{
			// Rotation amount should be between 270 and 450 degrees per second
			rotationPerSec = NonBattleRandomGenerator.GetInstance().Range(270f, 450f);
			if (NonBattleRandomGenerator.GetInstance().RandomBool(0.5f)) // randomly reverse rotation of projectile
			{
				rotationPerSec = rotationPerSec * -1;
			}
			var rvc = gameObject.GetComponentInChildren<RotatingViewComponentAxis>();
			if (rvc != null)
			{
				var comps = gameObject.GetComponentsInChildren<tk2dSprite>();
				if (comps != null)
				{
					foreach (var x in comps)
					{
						x.scale = new Vector3 (entity.template.spriteScale, entity.template.spriteScale, entity.template.spriteScale); 
					}
				}
				// The child component gets the rate scaled by 0.01, e.g. 300 becomes 3.
				// shouldRotate is cleared so Update does not also spin the transform.
				rotationPerSec *= .01f;
				rvc.SetRotationsPerSecond(rotationPerSec);

				shouldRotate = false;
			}
		}
	}

	void Update()
	{
		if( shouldRotate && !entity.parentTileMap.ownerWorld.IsPaused() )
		{
			if (entity.template.HasTag(EntityTemplateTags.spinsInFlight))
			{
                transform.Rotate(Vector3.forward, Time.deltaTime * rotationPerSec, Space.World);
				return;
			}
			tempVelocity = entity.GetRenderVelocity(tempVelocity);
			if (tempVelocity != Vector3.zero)
			{
				// Aims the projectile along its render velocity; a zero velocity keeps the last
				// rotation.
				transform.rotation = Quaternion.LookRotation(tempVelocity, Vector3.up);
				transform.Rotate(Vector3.left, 90f, Space.Self);
				if (type == "shuriken")
				{
					// Shuriken add 45 degrees every frame on top of the heading, so this spin
					// depends on frame rate.
					rotation += 45;
					transform.Rotate(Vector3.forward, rotation);
				}
			}
		}
	}
	
	void OnDestroy()
	{
	}
}
