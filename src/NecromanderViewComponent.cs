/*
 * Shows the ambient effect only in battle or replay worlds, decided once on Start. It hides the
 * effect when the entity's state changes to dying, and the state subscription is removed on
 * destroy.
 */
using UnityEngine;

public class NecromanderViewComponent : BaseWorldComponent
{
    public GameObject AmbientEffect;

	void Start()
	{
		if (AmbientEffect != null)
		{
			AmbientEffect.SetActive(ShouldShowAmbientEffect());
		}

		if (TileEntity != null)
		{
			TileEntity.OnStateChanged += OnStateChanged;
		}
	}

	void Update()
	{
	}

	void OnDestroy()
	{
		Destroy();
	}

	/// <summary>
	/// Despite its name, this only removes the state handler.
	/// </summary>
	void Destroy()
	{
		if (TileEntity != null)
		{
			TileEntity.OnStateChanged -= OnStateChanged;
		}
	}

	bool ShouldShowAmbientEffect()
	{
		TileWorldMode mode = WorldView.current.world.mode;
		return (mode == TileWorldMode.Battle || mode == TileWorldMode.Replay);
	}

	void OnStateChanged(TileEntity entity, TileEntityStateType oldState, TileEntityStateType newState)
	{
		if (newState == TileEntityStateType.TileEntityState_Dying)
		{
			if (AmbientEffect != null)
			{
				AmbientEffect.SetActive(false);
			}
		}
	}
}
