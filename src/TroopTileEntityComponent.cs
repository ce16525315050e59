/*
 * Adds the troop view and a stun sway. A StunStart message picks a random sway phase and idles the
 * entity. While it stays idle and stunned, the render rotation rocks along a sine of that phase
 * and movement is held at zero. When that ends with a nonzero phase, the rotation is reset and the
 * entity is told it arrived at its current tile.
 */
using System;
using UnityEngine;

public class TroopTileEntityComponent : TileEntityComponent {
	float stunSwayTime = 0f;

	public TroopTileEntityComponent()
	{
	}

	public override void PopulateComponentsForGameObject(GameObject gameObject, TileWorldMode mode)
	{
		gameObject.AddComponent<TroopViewComponent>();
	}

	public override void HandleMessage(TileEntityMessageType msg, object payload)
	{
		if (msg == TileEntityMessageType.StunStart) {
			// Each stun gets a random starting phase, so troops stunned together are unlikely to
			// sway in step.
			stunSwayTime = BattleRandomGenerator.GetInstance().Range(0f, 1000f);
			parent.SetState (TileEntityStateType.TileEntityState_Idle);
		}
	}

	public override void Update(float timeDelta)
	{
		UpdateStun (timeDelta);
	}

	void UpdateStun(float timeDelta) {
		if (parent.State == TileEntityStateType.TileEntityState_Idle && parent.HasStatus(BuffStatusFlags.stun)) {
			parent.renderRot.z = (float)Math.Sin (stunSwayTime) * GameManager.instance.gameConfig.globalSettings.stunSwayAmountInDeg;
			// The phase advances by stunSwaySpeedInDegPerSecond per second and is fed straight to
			// Math.Sin.
			stunSwayTime += timeDelta * GameManager.instance.gameConfig.globalSettings.stunSwaySpeedInDegPerSecond;
            parent.velocity = Vector2.zero;
        } else if (stunSwayTime != 0) {
			parent.renderRot.z = 0f;
			parent.forceNextRenderRotUpdate = true;
			stunSwayTime = 0;

			TileEntityMoveResult result;
			result = new TileEntityMoveResult ();
			result.success = true;
			result.newTile = parent.GetTilePos ();
			result.stuck = false;
			// This reports a successful arrival at the current tile, so components listening for
			// ArrivedAtTile can carry on from here.
			parent.HandleMessage (TileEntityMessageType.ArrivedAtTile, result);
		}
	}
}
