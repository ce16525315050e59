/*
 * Marks a pan limit on the map that stays active until a given node is completed. With no node id
 * set, it keeps the IsLimiting value from the inspector. Start checks once, and MapWasUpdated
 * checks again whenever it is called.
 */
using UnityEngine;


public class MapPanBarrier : MonoBehaviour
{
    public string dismissOnNodeId;
    public bool IsLimiting = false;
    public bool Vertical = false;


    void Start()
    {
        MapWasUpdated();
    }

    public void MapWasUpdated()
    {
        if (dismissOnNodeId == null || dismissOnNodeId == string.Empty)
        {
            return;
        }

        var nodeProgress = GameManager.instance.profile.NodeProgression.GetNodeProgress(dismissOnNodeId);
        // Still limiting when the node has no progress record yet.
        IsLimiting = (nodeProgress == null || !nodeProgress.completed);
    }

    void OnDrawGizmos()
    {
        if (Vertical)
        {
            Gizmos.DrawWireCube(transform.position, new Vector3(400, 0.2f, 0.2f));
        } else
        {
            Gizmos.DrawWireCube(transform.position, new Vector3(0.2f, 80, .2f));
        }
    }
}
