/*
 * Plays an Animation clip when the nearest tile entity view (this object or an ancestor) enters
 * the configured state, optionally queues a follow-up clip, and plays a leave clip once when the
 * state is exited. It hooks the view's state-change callbacks at start and unhooks them on
 * destroy.
 */
using UnityEngine;

public class AnimationOnStateView : MonoBehaviour
{
    public TileEntityStateType State;
    public string Animation;
    public string AnimationAfter;
    public string AnimationAfterState;
    TileEntityViewComponent entityView = null;
    TileEntity entity = null;

    /// <summary>
    /// True between entering State and the next change to any other state, so the leave clip plays
    /// once per exit rather than on every unrelated state change.
    /// </summary>
    bool isOnState = false;
    // Use this for initialization
    void Start()
    {
        Transform curT = transform;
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
    }

    void OnStateChanged(TileEntityStateType s)
    {
        if (!GetComponent<Animation>())
            return;
        
        if (s == State)
        {
            isOnState = true;
            if (!string.IsNullOrEmpty(Animation))
            {
                GetComponent<Animation>().Play(Animation, PlayMode.StopAll);
                if(!string.IsNullOrEmpty(AnimationAfter))
                {
                    // CompleteOthers makes the follow-up clip start only after the entry clip has
                    // finished.
                    GetComponent<Animation>().PlayQueued(AnimationAfter, QueueMode.CompleteOthers, PlayMode.StopAll);
                }
            }
        }
        else if (isOnState)
        {
            isOnState = false;
            if (!string.IsNullOrEmpty(AnimationAfterState))
            {
                GetComponent<Animation>().Play(AnimationAfterState, PlayMode.StopAll);
            }
        }
    }

    void OnDestroy()
    {
        if(entityView)
        {
            entityView.StateChangedCallbacks -= OnStateChanged;
        }
    }
}
