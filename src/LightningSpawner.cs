/*
 * When the entity has a projectile component, spawns one Prefab instance and gives its
 * LighteningView the source, the current target and the target position.
 */
using UnityEngine;

public class LightningSpawner : BaseWorldComponent
{
	public GameObject  Prefab;
	
    void Start()
	{
		if (Prefab && TileEntity != null)
        {
			var proj = TileEntity.FindComponentType<ProjectileEntityComponent>();
			if (proj != null)
			{ 
				var go = GameObject.Instantiate(Prefab) as GameObject;
				var comp = go.GetComponent<LighteningView>();
				if (comp)
				{
					comp.Source = TileEntity;
					comp.Target = proj.currentTarget;
					comp.TargetPos = proj.GetTargetPosition();
				}
			}
        }
	}
}
