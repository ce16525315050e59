/*
 * Rebuilds an entity's view on a state change once its structure is no longer under construction.
 */
using UnityEngine;

public class UnderconstructionView : BaseWorldComponent
{
	void Start()
	{
		if (TileEntityViewComponent)
		{
			TileEntityViewComponent.StateChangedCallbacks += OnStateChanged;
		}
	}

	void OnStateChanged (TileEntityStateType state)
	{
		var structureTileEntityComponent = TileEntity.FindComponentType<StructureTileEntityComponent>(); 
		if (!structureTileEntityComponent.isBeingConstructed)
		{
			WorldView.current.RebuildEntityView(TileEntityViewComponent);
		}
	}

	public void OnDestroy()
	{
		// Unsubscribes so the callback list keeps no reference to a destroyed view.
		TileEntityViewComponent.StateChangedCallbacks -= OnStateChanged;
	}
}
