/*
 * Spawns or destroys a prefab in response to messages from the tile entity that owns this object.
 * Start walks up the hierarchy to the nearest TileEntityViewComponent and subscribes to its
 * entity's onMessage; OnDestroy unsubscribes. Messages listed in eventType spawn Prefab1, and
 * messages in destroyEvent destroy the spawned instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpawnPrefabFromEvent : MonoBehaviour
{
    public bool AllowMultiples;

	public GameObject Prefab1;
	public GameObject Prefab1Holder;

    public List<TileEntityMessageType> eventType;
    public List<TileEntityMessageType> destroyEvent;

	private TileEntity			entity;
    /// <summary>
    /// Holds only the latest spawned instance, so with AllowMultiples a destroy event removes just
    /// that one.
    /// </summary>
    private GameObject _spawnedObject;

    public bool InWorldSpace = false;


    void Spawn(GameObject prefab)
    {
        if (prefab != null)
        {
            GameObject instance = GameObject.Instantiate(prefab) as GameObject;
			// In world space the instance gets no parent, so its local position equals the
			// holder's world position and it does not follow the entity.
			if(InWorldSpace)
			{
				Transform holder = Prefab1Holder ? Prefab1Holder.transform : transform;
				instance.transform.localPosition = holder.position;
				instance.transform.localRotation = holder.rotation;
			}
			else
			{
	            instance.transform.parent = (Prefab1Holder ? Prefab1Holder.transform : transform) as Transform;
	            instance.transform.localPosition = new Vector3 (0, 0, 0);
	            instance.transform.localRotation = Quaternion.identity;
			}

            _spawnedObject = instance;
        }
    }

    void Start()
    {
        Transform t = transform;
		TileEntityViewComponent entityView = null;
		
		// The search starts on this object itself, then climbs through each parent.
		while (t != null && entityView == null)
		{
			entityView = t.GetComponent<TileEntityViewComponent>();
			t = t.parent;
		}

		if (entityView != null)
		{
			entity = entityView.TileEntity;
			if (entity != null)
			{
				entity.onMessage += OnMessage;
			}
		}
    }

    void OnDestroy()
    {
        if (entity != null)
        {
            entity.onMessage -= OnMessage;
        }
    }

    void OnMessage(TileEntity entity, TileEntityMessageType msg, object payload)
    {
        // Compares against the stored entity to ignore messages about other entities.
        if (entity == this.entity)
        {
			// A message in both lists spawns, since this branch is checked first. Without
			// AllowMultiples nothing spawns while an instance is alive.
			if((eventType != null) && (eventType.Contains(msg)) && (_spawnedObject == null || AllowMultiples)) {
				Spawn(Prefab1);
			}
			else if(destroyEvent != null && destroyEvent.Contains(msg) && _spawnedObject != null)
			{
                GameObject.Destroy(_spawnedObject);
			}
        }
    }
}
