/*
 * Shows this object only while the nearest tile entity view above it reports the configured state.
 * It subscribes to that view's state-change callbacks and applies the entity's current state once
 * at start, while portraits show it only for the idle state.
 */
using UnityEngine;

public class ActiveOnStateView : MonoBehaviour
{
    public TileEntityStateType state;
    TileEntityViewComponent entityView = null;
    TileEntity entity = null;
    
    // Use this for initialization
    void Start ()
    {
        // The search starts at the parent, so a view component on this object itself is never
        // picked up.
        Transform curT = transform.parent;
        while (curT != null && entityView == null)
        {
            entityView = curT.GetComponent<TileEntityViewComponent>();
            curT = curT.parent;
        }

        if (entityView != null)
        {
            entity = entityView.TileEntity;
            entityView.StateChangedCallbacks += OnStateChanged;

            if (entity != null)
                OnStateChanged(entity.State);
        }
        else
            Debug.Log("Could not find entity view in ancestors!");
    }
    
    private void OnStateChanged(TileEntityStateType s)
    {
        gameObject.SetActive(s == state);        
    }

    public void PrepareForPortrait(EntityTemplate template)
    {
        gameObject.SetActive(state == TileEntityStateType.TileEntityState_Idle);        
    }

    void OnDestroy()
    {
        if(entityView)
        {
            entityView.StateChangedCallbacks -= OnStateChanged;
        }
    }
}
