/*
 * In friendly mode with a transported troop id, waits a random time between MinWait and MaxWait,
 * then plays the "_active_f" clip as a ping-pong loop. Each completion stops the animation and
 * arms the next wait. A state change to active cancels the wait and plays that clip once. Once the
 * building component reports it has spawned, the base animation object is hidden for good.
 */
using UnityEngine;
using System;

public class JadeLionView : BaseWorldComponent
{
	public float MinWait = 2f;

	public float MaxWait = 5f;

	/// <summary>
	/// A negative value means no move is scheduled; Update only counts down while this is zero or
	/// above.
	/// </summary>
	private float timeTillNextMove = -1f;
	
	private JadeLionBuildingEntityComponent _lionBuildingComp = null;

	/// <summary>
	/// Stops the hide step in Update from running again once the base animation has been
	/// deactivated.
	/// </summary>
	bool hasHidden = false;
		
	public void OnVisualsSetup()
	{
		if (TileEntity != null)
		{
			if(TileEntity.parentTileMap.ownerWorld.IsFriendlyMode && !String.IsNullOrEmpty(TileEntity.Parameters.TransportedTroopId))
			{
				SetNextRandomMove();
				
				TileEntityViewComponent.BaseAnimation.AnimationCompleted = AnimationCompleteDelegate;
			}
		
			TileEntityViewComponent.StateChangedCallbacks += TileEntityViewComponentOnStateChangedCallback;
			_lionBuildingComp = TileEntity.FindComponentType<JadeLionBuildingEntityComponent>();
		}
	}

	public void Update()
	{
		if (timeTillNextMove >= 0f)
		{
			timeTillNextMove -= Time.deltaTime;
			// After firing, the value is negative, so the countdown stops until the completion
			// delegate schedules the next move.
			if (timeTillNextMove <= 0f)
			{
				tk2dSpriteAnimationClip clip = TileEntityViewComponent.BaseAnimation.GetClipByName(TileEntity.template.baseSprite+"_active_f");
				if( clip != null )
				{
					// The ping-pong wrap mode is set on a copy rather than on the clip the
					// animator library holds.
					tk2dSpriteAnimationClip pingoing = new tk2dSpriteAnimationClip();
					pingoing.CopyFrom(clip);
					pingoing.wrapMode = tk2dSpriteAnimationClip.WrapMode.PingPong;
					TileEntityViewComponent.BaseAnimation.Play(pingoing);
				}
			}
		}
		
		if(!hasHidden)
		{
			if(_lionBuildingComp != null && _lionBuildingComp.hasSpawned)
			{
			    TileEntityViewComponent.BaseAnimation.gameObject.SetActive(false);
			    hasHidden = true;
			}
		}
	}
	
	void SetNextRandomMove()
	{
		timeTillNextMove = UnityEngine.Random.Range(MinWait, MaxWait);
	}
	
	void AnimationCompleteDelegate( tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clipId )
	{
		TileEntityViewComponent.BaseAnimation.Stop();
		SetNextRandomMove();
	}
	
	public void OnDestroy()
	{
		TileEntityViewComponent.StateChangedCallbacks -= TileEntityViewComponentOnStateChangedCallback;
	}

	void TileEntityViewComponentOnStateChangedCallback(TileEntityStateType state)
	{
		if (TileEntity.State == TileEntityStateType.TileEntityState_Active)
		{
			timeTillNextMove = -1f;

			TileEntityViewComponent.BaseAnimation.Play(TileEntity.template.baseSprite + "_active_f");

			// Wrap mode Once lets the clip end, so the completion delegate, when hooked, stops it
			// and schedules the next idle move.
			TileEntityViewComponent.BaseAnimation.CurrentClip.wrapMode = tk2dSpriteAnimationClip.WrapMode.Once;
		}
	}
}
