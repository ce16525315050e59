/*
 * Shows a trap's sprite animation and sound from its tile entity's state. Start caches the entity
 * and animator and, outside canvas mode or a friend visit, records the current state hash and
 * hides the sprite. Update polls the entity's stateHash each frame and calls UpdateState on a
 * change, which picks a clip and plays it.
 */
using UnityEngine;


public class TrapViewComponent : BaseWorldComponent
{
	protected tk2dSpriteAnimator spriteAnimation;

	protected TileEntity entity;

	private string laststatename;

	private int lastStateHash = int.MaxValue;

	public virtual void Start()
	{
		this.entity = this.TileEntity;
		this.spriteAnimation = this.TileEntityViewComponent.BaseAnimation;
		if (this.entity != null && !this.entity.parentTileMap.ownerWorld.IsCanvasModeOrFriendVisit)
		{
			this.lastStateHash = this.entity.stateHash;
			this.spriteAnimation.gameObject.SetActive(false);
		}
	}

	public virtual void Update()
	{
		if (this.entity != null)
		{
			// Hash never set by Start: step off the sentinel this frame so the next frame's
			// mismatch forces a first UpdateState.
			if (this.lastStateHash == 2147483647)
			{
				this.lastStateHash--;
			}
			else if (this.lastStateHash != this.entity.stateHash)
			{
				this.lastStateHash = this.entity.stateHash;
				this.UpdateState();
			}
		}
	}

	public virtual void UpdateState()
	{
		this.spriteAnimation.gameObject.SetActive(true);
		bool playSound = false;
		string stateName = "idle";
		// Priority is attack, active, refill, idle; an attacking trap that needs a refill shows
		// "attack1".
		if (this.entity.IsAttacking())
		{
			playSound = true;
			stateName = "attack1";
		}
		else if (this.entity.State == TileEntityStateType.TileEntityState_Active)
		{
			playSound = true;
			stateName = "active";
		}
		else if (this.entity.NeedsTrapRefill())
		{
			stateName = "empty";
		}
		// A hash change that maps to the same name, such as idle to idle, replays neither sound
		// nor clip.
		if (this.laststatename != stateName)
		{
			if (playSound)
			{
				SoundEngine.PostEvent(this.entity.template.GetSoundPrefix() + "_" + stateName);
			}
			this.laststatename = stateName;
			TileViewUtils.SetAnimationClipName(this.spriteAnimation, this.entity.getBaseSpriteName() + "_" + stateName + "_f", true, null);
		}
	}

	public TrapViewComponent()
	{
	}
}
