/*
 * Shows build-up and explosion effects for a troop that dies explosively. Start subscribes to the
 * entity's ExplosiveDyingEntityComponent build-up and death events and to the TroopViewComponent's
 * facing changes, and OnDestroy removes those handlers. The facing last reported decides whether
 * each effect is parented under the centre, left or right holder. HasExploded turns true once the
 * death effect is spawned.
 */
using UnityEngine;

public class ExplosiveDyingViewComponent : BaseWorldComponent
{
	public GameObject BuildUpEffect;
	public GameObject BuildUpEffectHolder;
	public GameObject BuildUpEffectHolderLeft;
	public GameObject BuildUpEffectHolderRight;

	public GameObject ExplosiveDeathEffect;
	public GameObject ExplosiveDeathEffectHolder;
	public GameObject ExplosiveDeathEffectHolderLeft;
	public GameObject ExplosiveDeathEffectHolderRight;

	public string ExplosiveDeathSoundName;

	/// <summary>
	/// Set only when a death effect is actually spawned; a death with no ExplosiveDeathEffect
	/// assigned leaves it false even though the sound may still play.
	/// </summary>
	private bool haveExplode;

	private ExplosiveDyingEntityComponent explosiveDeath;
	private TroopViewComponent troopView;

    /// <summary>
    /// Holds the value last reported by OnChangeFacing; before any report it is the enum's default
    /// value.
    /// </summary>
    private TileViewUtils.FacingDirections facingDirection;

	public bool HasExploded 
	{
		get { return haveExplode; }
	}

	/// <summary>
	/// Creates a copy of the effect under the holder, or under this object when the holder is
	/// missing, at local origin with no rotation; returns null for a null effect.
	/// </summary>
	private GameObject SpawnEffect(GameObject effect, GameObject effectHolder)
	{
		GameObject effectGo = null;
		if (effect != null)
    	{
			GameObject effectObject = Instantiate(effect) as GameObject;

        	effectObject.transform.parent = effectHolder ? effectHolder.transform : this.transform;
        	effectObject.transform.localPosition = new Vector3(0,0,0);
        	effectObject.transform.localRotation = Quaternion.identity;

			effectGo = effectObject;
		}
		
		return effectGo;
	}
	
	void Start()
    {
		if (this.TileEntity != null)
        {
			explosiveDeath = this.TileEntity.FindComponentType<ExplosiveDyingEntityComponent>();
			if (explosiveDeath != null)
			{
				explosiveDeath.OnExplosiveDeathBuildUp += OnBuildUp;
				explosiveDeath.OnExplosiveDeath += OnExplosiveDeath;
			}
			
			if(this.gameObject != null)
			{
				troopView = this.gameObject.GetComponent<TroopViewComponent>();
				if(troopView != null)
				{
					troopView.OnChangeFacing += OnChangeFacing;
				}
			}
		}
	}
	
	void OnDestroy()
	{
		Destroy();
	}

	void Destroy()
	{
		if (explosiveDeath != null)
		{
			explosiveDeath.OnExplosiveDeathBuildUp -= OnBuildUp;
			explosiveDeath.OnExplosiveDeath -= OnExplosiveDeath;
		}
		
		if(troopView != null)
		{
			troopView.OnChangeFacing -= OnChangeFacing;
		}
    }

    private void OnChangeFacing(TroopViewComponent troopView, TileViewUtils.FacingDirections newFacing, TileViewUtils.FacingDirections oldFacing)
    {
        facingDirection = newFacing;
    }
	
	private void OnBuildUp(ExplosiveDyingEntityComponent component)
	{
		if (BuildUpEffect != null)
		{
			GameObject facingHolder = ChooseHolderBasedOnFacingDirection(BuildUpEffectHolder, BuildUpEffectHolderLeft, BuildUpEffectHolderRight);
			
			SpawnEffect(BuildUpEffect, facingHolder);
		}
	}
	
	private void OnExplosiveDeath(ExplosiveDyingEntityComponent component)
	{
		if (ExplosiveDeathEffect != null)
		{
			haveExplode = true;
			
			GameObject facingHolder = ChooseHolderBasedOnFacingDirection(ExplosiveDeathEffectHolder, ExplosiveDeathEffectHolderLeft, ExplosiveDeathEffectHolderRight);
			
			SpawnEffect(ExplosiveDeathEffect, facingHolder);
		}

		// The sound is independent of the effect: it plays whenever a name is set, whether or not
		// an effect was spawned.
		if (!string.IsNullOrEmpty(ExplosiveDeathSoundName))
		{
			SoundEngine.PostEvent(ExplosiveDeathSoundName);
		}
	}
	
	private GameObject ChooseHolderBasedOnFacingDirection(GameObject centreHolder, GameObject leftHolder, GameObject rightHolder)
	{
		GameObject holder = null;
		
		// Normal facings prefer the right holder, mirrored facings prefer the left, Up and Down
		// try right then left, and None or any other value prefers the centre. Each case falls
		// back along its ?? chain, so Front with no right holder gets the centre one; if the whole
		// chain is null, SpawnEffect parents the effect to this object.
		switch(facingDirection)
		{
			case TileViewUtils.FacingDirections.Back:
			case TileViewUtils.FacingDirections.Side:
			case TileViewUtils.FacingDirections.Front:
				holder = rightHolder ?? centreHolder;
				break;
			
			case TileViewUtils.FacingDirections.MirrorBack:
			case TileViewUtils.FacingDirections.MirrorSide:
			case TileViewUtils.FacingDirections.MirrorFront:
				holder = leftHolder ?? centreHolder;
				break;
			
			case TileViewUtils.FacingDirections.Up:
			case TileViewUtils.FacingDirections.Down:
				holder = rightHolder ?? leftHolder ?? centreHolder;
				break;
			
			case TileViewUtils.FacingDirections.None:
			default:
				holder = centreHolder ?? rightHolder ?? leftHolder;
				break;
		}
		
		return holder;
	}
}
