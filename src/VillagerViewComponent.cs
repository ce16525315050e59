/*
 * Shows a fire overlay on a villager while its entity component reports that it is on fire.
 * SetVillagerEntityComponent hooks the fire event, which creates the overlay as a child or
 * destroys it.
 */
using System;
using UnityEngine;

public class VillagerViewComponent : BaseWorldComponent
{
	bool onFire = false;
	GameObject fire;
	UnityEngine.Object firePrefab;

	// Should be set from external code on start, to remove the GetComponent call
	public VillagerEntityComponent villagerComponent;

	/// <summary>
	/// Must be called before fire changes matter; OnDestroy unhooks both the fire event and the
	/// state callback.
	/// </summary>
	public void SetVillagerEntityComponent(VillagerEntityComponent component)
	{
		villagerComponent = component;
		villagerComponent.OnFireChange += OnFireChange;
		TileEntityViewComponent.StateChangedCallbacks += OnStateChanged;
	}

	public bool IsOnFire
	{
		get
		{
			return onFire;
		}
	}

	public void OnDestroy()
	{
		if (villagerComponent != null)
		{
			villagerComponent.OnFireChange -= OnFireChange;
		}
		TileEntityViewComponent.StateChangedCallbacks -= OnStateChanged;
	}

	void OnFireChange(bool active)
	{
		if (active)
		{
			GoOnFire();
		} 
		else
		{
			PutOutFire();
		} 
	}

	void GoOnFire()
	{
		onFire = true;

		// Only one overlay exists at a time: repeated active events reuse it, and the loaded
		// prefab stays cached in firePrefab for later fires.
		if (!fire) 
		{
			if (!firePrefab) 
			{
				firePrefab = ResourcesCache.Load("entities/overlays/villager_fire");
			}
			if (firePrefab != null) 
			{
				fire = Instantiate(firePrefab) as GameObject;
				if (fire != null) 
				{
					fire.transform.parent = transform;
					fire.transform.localPosition = Vector3.zero;
					fire.transform.localScale = new Vector3 (1, 1, 1);
					fire.transform.localEulerAngles = Vector3.zero;
				}
			}
		}
    }

	void PutOutFire()
	{
		onFire = false;
		// fire is not cleared here; GoOnFire creates a new overlay once Unity's null check reports
		// the destroyed object as gone.
		if (fire != null) 
		{
			Destroy(fire);
		}
	}

	void OnStateChanged (TileEntityStateType state)
	{

	}

	void SpawnSnowAngel()
	{
		// Places an unparented snowangel overlay at the villager's position and pushes it away
		// from the world camera by 15.
		UnityEngine.Object prefab = ResourcesCache.Load("entities/overlays/snowangel");

		if (prefab)
		{
			GameObject go = Instantiate(prefab) as GameObject;
			go.transform.position = this.transform.position;
			go.transform.rotation = Quaternion.identity;
			TileViewUtils.PushAwayFromCamera(go, 15, WorldView.current.Camera);
		}
	}
}
