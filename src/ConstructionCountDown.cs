/*
 * Shows, every frame, how long the structure passed to SetStructure has left: removal time for
 * obstacles, upgrade time for anything else. The text goes into the IconWithTextUI on the same
 * object. Nothing is drawn until both Start and SetStructure have run.
 */
using UnityEngine;
using System;

/// <summary>
/// Construction count down. Attach to an IconWithText object to display
/// the countdown of a TileEntity currently under construction.
/// </summary>
public class ConstructionCountDown : MonoBehaviour
{
    private StructureTileEntityComponent    structure;
    private EntityType                  type;
    private IconWithTextUI              overlay;
    
    public void SetStructure(StructureTileEntityComponent structure)
    {
        this.structure = structure;
        // The entity type is read once, here, so Update keeps choosing the same branch for the
        // life of this component.
        type = structure.GetParent().entityType;
    }
    
	void Start ()
    {
		overlay = GetComponent<IconWithTextUI>();
	}
	
	// Update is called once per frame
	void Update ()
    {
		// The overlay is only found in Start, and structure stays null until SetStructure is
		// called, so frames before both are skipped.
		if (overlay == null || structure == null)
        {
            return;
        }
        
        if (type == EntityType.EntityType_Obstacle)
        {
            if (structure.IsRemovingObstacle)
            {
                TimeSpan remainingToDestroy = structure.GetTimeRemainingToDestroy();
                // Once no time is left the label is cleared rather than showing zero; while no
                // removal is running, the last text is left as it was.
                overlay.SetText(remainingToDestroy.TotalSeconds > 0.0 ? DateUtils.CreateFriendlyTimeSpanString(structure.GetTimeRemainingToDestroy()) : String.Empty);
            }
        }
        else
        {
            if (structure.IsUpgrading)
            {
                TimeSpan remainingToUpgrade = structure.GetTimeRemainingToUpgrade();
                overlay.SetText(remainingToUpgrade.TotalSeconds > 0.0 ? DateUtils.CreateFriendlyTimeSpanString(structure.GetTimeRemainingToUpgrade()) : String.Empty);
            }            
        }
	}
}
