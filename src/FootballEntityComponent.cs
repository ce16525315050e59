/*
 * Simulates a kicked ball: GetKicked sets a capped horizontal velocity and an upward push, each
 * Update applies fixed gravity and damped bounces, and entering an invalid tile reflects
 * horizontal speed. The local velocity is copied to the parent every Update, so that is the value
 * to change.
 */
using UnityEngine;

public class FootballEntityComponent : TileEntityComponent {
	private Vector2 velocity;
	private float vertVelocity;

	private TilePosition lastTilePos;

	/*----------------------------------------------------------------*/
	#region init
	public override void Init() {
	}

	#endregion

	/*----------------------------------------------------------------*/
	#region update
	/*----------------------------------------------------------------*/
	public override void Update(float timeDelta) {
		parent.velocity = velocity;
		// Gravity is a fixed 0.25 per Update, not scaled by timeDelta.
		vertVelocity -= 0.25f;
		parent.verticalHeight += vertVelocity;

		if(vertVelocity < 0 && parent.verticalHeight <= 0) {
			// Each ground hit sends 90% of the fall speed back upward and keeps 90% of the
			// horizontal speed.
			vertVelocity *= -0.90f;
			parent.verticalHeight = 0;

			velocity = velocity * 0.9f;
		}
		parent.verticalVelocity = vertVelocity - 0.25f;

		// Recorded so ConsiderBouncing can tell which axes changed tile.
		lastTilePos = parent.GetTilePos();
	}

	#endregion

	/*----------------------------------------------------------------*/
	#region destruction
	/*----------------------------------------------------------------*/
	public override void Destroy() {
	}

	#endregion

	/*----------------------------------------------------------------*/
	#region messages
	/*----------------------------------------------------------------*/
	public override void HandleMessage(TileEntityMessageType msg, object payload) {
		if(msg == TileEntityMessageType.ArrivedAtTile) {
			ConsiderBouncing();
		}
		else if(msg == TileEntityMessageType.RanOutOfBounds) {
			velocity = Vector2.zero;
			parent.velocity = velocity;
		}
	}

	#endregion

	/*----------------------------------------------------------------*/
	#region move
	private void ConsiderBouncing() {
		TilePosition newPos = parent.GetTilePos();
		if(newPos != lastTilePos) {
			TilePosition delta = newPos - lastTilePos;

			if(!FootballManager.IsPositionValid(newPos, parent.parentTileMap)) {
				// Only axes whose tile changed are reflected, keeping 75%: a move of (1,0) onto an
				// invalid tile turns x velocity 4 into -3.
				if(delta.x != 0) {
					velocity.x *= -0.75f;
				}

				if(delta.y != 0) {
					velocity.y *= -0.75f;
				}
				parent.velocity = velocity;
			}
		}
	}

	#endregion

	/*----------------------------------------------------------------*/
	#region get kicked
	/*----------------------------------------------------------------*/
	public void GetKicked(ITileEntityTarget target) {
		if(target != null) {
			velocity = target.GetPositionForTargetting() - parent.GetFullTilePositionForCentre();
			float mag = velocity.magnitude;
			// A target 20 tiles away is capped to speed 10, which gives a vertical push of 0.8 to
			// 1.2.
			mag = Mathf.Min(mag, 10);
			velocity = velocity.normalized * mag;
			velocity.x *= NonBattleRandomGenerator.GetInstance().Range(0.9f, 1.1f);
			velocity.y *= NonBattleRandomGenerator.GetInstance().Range(0.9f, 1.1f);

			vertVelocity = mag * 0.1f * NonBattleRandomGenerator.GetInstance().Range(0.8f, 1.2f);

			parent.velocity = velocity;
		}
	}

	#endregion

	/*----------------------------------------------------------------*/
	#region resting
	/*----------------------------------------------------------------*/
	public void StickToSpot(TilePosition kickPos) {
		parent.SetTilePosition(kickPos, false);
		parent.SetTileOffset(new Vector2(0, 0));

		parent.velocity = Vector2.zero;
		velocity = Vector2.zero;

		parent.verticalHeight = 0;
		vertVelocity = 0;
		parent.verticalVelocity = 0;
	}

	#endregion
}
