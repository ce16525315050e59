using System;
using UnityEngine;

/** 
 *  No-op node.  This node is used for annotating on the TileMap that some part of the map is purely for decoration, such as 
 *  drawing a road, placing palm trees, or displaying the cool shimmer lake.  This node serves no other purpose other than serving as 
 *  a way to mark Tiles as DECORATIONs in the TileMap.
 */
public class DecorationNode : Node
{
    public DecorationNode(com.torvinex.panda.proto.NodeTemplate template) : base(template)
    {
    }
    
     public override Boolean CanStart(UserProfile profile)
    {
        // Can be completed only once, as with the gate nodes.
        return base.CanStart(profile) && !HaveCompletedOnce(profile);
    }

    public override void ShowNodeResultUI(UserProfile profile, System.Action callback, bool force = false)
    {
        // Decorations have no node completion UI.
    }

}
