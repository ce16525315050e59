/*
 * Arms a one-shot trap: once an enemy comes close enough, it waits secondsPerAttack and then
 * either fires its turret component or deals damage itself. Nothing happens in friendly mode, and
 * once hasTriggered is set the trap never checks again.
 */
using UnityEngine;

using com.torvinex.panda.proto;

public class TrapEntityComponent : TileEntityComponent
{
	private bool hasTriggered;
	
	private bool preparingToFire;
	private float fireTimer;
	
	ProjectileTurretTileEntityComponent turretComponent;

	private bool shouldUpdate;

	public TrapEntityComponent( ProjectileTurretTileEntityComponent turretComponent )
	{
		this.hasTriggered = false;
		this.turretComponent = turretComponent;
	}
	
	public bool HasTriggered
	{
		get
		{
			return this.hasTriggered;
		}
	}
	
	public override void Init()
	{
        shouldUpdate = !parent.parentTileMap.ownerWorld.IsFriendlyMode;
    }
	
	public override void Update( float timeDelta )
	{
		if (!shouldUpdate)
			return;

		// The countdown runs first, so a primed trap still fires even if its charges or state
		// change.
		if( this.preparingToFire == true )
		{
			this.fireTimer -= timeDelta;
			if( this.fireTimer <= 0.0f )
			{
				this.preparingToFire = false;
				DoTrapEffect();
			}
		}
		else if( parent.trapChargesAvailable > 0 && this.hasTriggered == false && parent.State != TileEntityStateType.TileEntityState_Underconstruction )
		{
			DoTriggerCheck();
		}
	}
	
	private void DoTriggerCheck()
	{
		// With zero range, any candidate the map returns triggers the trap.
		if( parent.template.attackRangeTiles == 0 )
		{
			var potentialTargets = parent.parentTileMap.GetPotentialTargetsForEntityWithRange(parent, parent.template.attackRangeTiles);
			if( potentialTargets != null )
			{
				if( potentialTargets.Count > 0 )
				{
					StartTrapTimer();
				}
			}
		}
		else
		{
			float detectionRange = parent.template.attackRangeTiles;
			TileEntity closestEntity = null;
			
			Vector2 startPos = parent.GetFullTilePositionForCentre();
			float detRange = detectionRange*detectionRange;
			var potentialTargets = parent.parentTileMap.GetPotentialTargetsForEntityWithRange( parent, detectionRange );
			int count = potentialTargets.Count;
			for( int i=0; i<count; ++i )
			{
				//no closest entity yet so have a hunt
				TileEntity potTarget = potentialTargets[i];
				// -1 marks that no tile has been measured yet; the loop keeps the smallest squared
				// distance from the trap's centre to any tile origin of the candidate.
				float closestMag = -1;
				TilePosition potTargetTileSize = potTarget.GetTileSize(); 
				TilePosition potTargetPos = potTarget.GetTilePos();
				
				for( int x=0; x<potTargetTileSize.x; ++x )
				{
					for( int y=0; y<potTargetTileSize.y; ++y )
					{
						Vector2 tilePos = new Vector2( potTargetPos.x+x, potTargetPos.y+y );
						float mag = (startPos-tilePos).SqrMagnitude();
						if( mag < closestMag || closestMag == -1 )
						{
							closestMag = mag;
						}
					}
				}
				// Range is inclusive and compared squared, so a range of 3 accepts up to 9; the
				// first candidate in list order that passes triggers the trap.
				if( closestMag <= detRange )
				{
					//found something! 
					closestEntity = potTarget;
					break;
				}
			}
			
			if( closestEntity != null )
			{
				StartTrapTimer();
			}
		}
	}
	
	private void StartTrapTimer()
	{
		this.hasTriggered = true;
		
		this.preparingToFire = true;
		// The delay before the effect reuses the parent's secondsPerAttack.
		this.fireTimer = parent.Parameters.secondsPerAttack;
		parent.OnTrapPrimed();
	}
	
	public void DoTrapEffect()
	{
		if( turretComponent != null )
		{
			// With a turret component the trap fires through it; otherwise it deals damage with a
			// null argument.
			turretComponent.FindAndAttackTarget();
		}
		else
		{
			//boom!
			parent.DoDamageToEntity(null);
		}
		parent.OnTrapFired();
	}
	
	public override void Destroy()
	{
		
	}
	
	public override void HandleMessage( TileEntityMessageType msg, object payload )
	{
		
	}
	
}
