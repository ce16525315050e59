using UnityEngine;

public class CanvasDestroyedView : BaseWorldComponent
{
    private float targetHealthR = -1f;

	// Use this for initialization
	void Start () {
	    if (TileEntity != null)
	    {
	        targetHealthR = GameManager.instance.gameConfig.globalSettings.buildingLooksDestroyedHealth;
	    }
	}
	
	// Update is called once per frame
	void Update ()
	{
	    // A negative ratio disables the check. Once health reaches the threshold, the whole view
	    // is rebuilt to drop the destroyed look.
	    if (targetHealthR >= 0f && TileEntity.HealthRatio() >= targetHealthR)
	    {
	        WorldView.current.RebuildEntityView(TileEntityViewComponent);
	    }
	}
}
