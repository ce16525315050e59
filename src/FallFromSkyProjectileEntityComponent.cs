/*
 * Moves a projectile straight down instead of along an arc: the offset is zero and UpdateParabola
 * does nothing, so only verticalHeight changes.
 */
using UnityEngine;

/*----------------------------------------------------------------*/
public class FallFromSkyProjectileEntityComponent : UnguidedProjectileEntityComponent {
	/*----------------------------------------------------------------*/
	#region construction
	public FallFromSkyProjectileEntityComponent() : base() {
	}

	#endregion

	/*----------------------------------------------------------------*/
	#region movement overrides
	/*----------------------------------------------------------------*/
	protected override void CalculateOffset() {
		offset = Vector2.zero;
	}

	/*----------------------------------------------------------------*/
	protected override bool ProgressTowardsTarget(float timeDelta) {
		
		// Height falls by speed per second, and the reported vertical velocity is capped at the
		// remaining height, so height 2 with speed 10 reports -2. At 0 the height is clamped and
		// arrival is reported.
		parent.verticalHeight -= timeDelta * speed;
		if (speed < parent.verticalHeight)
		{
			parent.verticalVelocity = -speed;
		}
		else
		{
			parent.verticalVelocity = -parent.verticalHeight;
		}

		if (parent.verticalHeight <= 0.0f)
		{
			parent.verticalHeight = 0.0f;
			return true;
		}

		return false;
	}

	protected override void UpdateParabola(float timeDelta)
	{
	}

	#endregion movement overrides
	/*----------------------------------------------------------------*/
}
