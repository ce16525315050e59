/*
 * Shows the two sparkle effects only while the tile entity is in the active state. It subscribes
 * to the view component's state callbacks on Start and unsubscribes on destroy. A portrait setup
 * turns both sparkles off whatever the state.
 */
using UnityEngine;

public class HeroPlinthAnimationView : BaseWorldComponent
{
	public Transform BaseSparkle;
	public Transform UpwardsSparkle;

	public virtual void Start()
	{
		if( TileEntityViewComponent != null )
		{
			TileEntityViewComponent.StateChangedCallbacks += new TileViewStateChangedEvent(OnStateChanged);
			// Applies the entity's current state immediately, so the sparkles match it before any
			// callback arrives.
			if( TileEntity != null )
				OnStateChanged(TileEntity.State);
		}
		else
		{
			Debug.Log("Could not find tile entity view component!");
		}
	}

	void OnStateChanged (TileEntityStateType s)
	{
		if (BaseSparkle)
			BaseSparkle.gameObject.SetActive(s == TileEntityStateType.TileEntityState_Active);

		if (UpwardsSparkle)
			UpwardsSparkle.gameObject.SetActive(s == TileEntityStateType.TileEntityState_Active);
	}

	public void PrepareForPortrait(EntityTemplate template)
	{
		if (BaseSparkle)
			BaseSparkle.gameObject.SetActive(false);

		if (UpwardsSparkle)
			UpwardsSparkle.gameObject.SetActive(false);
	}

	void OnDestroy()
	{
		if( TileEntityViewComponent != null )
		{
			TileEntityViewComponent.StateChangedCallbacks -= new TileViewStateChangedEvent(OnStateChanged);
		}
	}
}
