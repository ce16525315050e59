/*
 * Spawns Prefab1 when the owning tile entity enters one chosen state and, if DestroyOnLeaveState
 * is set, removes it when the state is left. Start finds the nearest TileEntityViewComponent up
 * the hierarchy, subscribes to its StateChangedCallbacks and then applies the entity's current
 * state at once, so an entity already in that state gets its prefab too.
 */
using UnityEngine;

public class SpawnPrefabFromState : MonoBehaviour
{
	public GameObject Prefab1;
	public GameObject Prefab1Holder;
	
	public TileEntityStateType State;

    public bool DestroyOnLeaveState = false;

    private TileEntityViewComponent entityView;
	private TileEntity			entity;
	/// <summary>
	/// Tracks whether the last state seen matched, so repeated notifications of the same state
	/// spawn only once.
	/// </summary>
	private bool				isOnState = false;

    private GameObject spawnedObject;


    void Spawn(GameObject prefab, GameObject holder)
    {
        if (prefab != null)
        {
            GameObject instance = GameObject.Instantiate(prefab) as GameObject;
            instance.transform.parent = holder ? holder.transform : transform;
            instance.transform.localPosition = new Vector3(0, 0, 0);
            instance.transform.localRotation = Quaternion.identity;

            spawnedObject = instance;
        }
    }

    void Start()
    {
		Transform t = transform;

		while (t != null && entityView == null)
		{
			entityView = t.GetComponent<TileEntityViewComponent>();

			t = t.parent;
		}

		if (entityView != null)
		{
			entity = entityView.TileEntity;
			// Subscribes even when the view has no entity yet; only the immediate check needs one.
			entityView.StateChangedCallbacks += OnStateChanged;
			if (entity != null)
			{
				OnStateChanged(entity.State);
			}
		}
    }

    void OnDestroy()
    {
		if (entityView != null)
		{
			entityView.StateChangedCallbacks -= OnStateChanged;
		}
    }

    void OnStateChanged(TileEntityStateType s)
    {
		if (s == State)
		{
			if (isOnState == false)
			{
				Spawn(Prefab1, Prefab1Holder);
			}
			isOnState = true;
		}
		else if (isOnState)
		{
			isOnState = false;
            // Without DestroyOnLeaveState the instance stays, and re-entering the state spawns
            // another one and overwrites the reference.
            if(DestroyOnLeaveState && spawnedObject != null)
            {
                GameObject.Destroy(spawnedObject);
                spawnedObject = null;
            }
		}
    }
}
