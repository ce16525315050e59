/*
 * Renders a rolling giant boulder. Start subscribes to the GiantBoulderTroopComponent's collide,
 * jump, land and edge-of-map events, plays an explosion, and starts the trail and rolling sound.
 * Each frame RollingOverlay spins according to the roll direction unless the world is paused. A
 * jump stops the trail and sound and a landing restarts them with a bounce effect; reaching the
 * map edge explodes, hides the boulder object and silences rolling. OnDestroy unsubscribes and
 * drops the component reference.
 */
using UnityEngine;

public class GiantBoulderView : BaseWorldComponent
{
    /// <summary>
    /// Degrees of overlay spin per second, since Transform.Rotate takes degrees.
    /// </summary>
    public const float GIANT_BOULDER_ROLL_SPEED = 200f;

	public GameObject GiantBoulder;

	public GameObject BounceEffect;
	
	public GameObject TrailEffect;
	public GameObject TrailEffectHolder;
	
	public GameObject RollingOverlay;
	
	public string BounceSound;
	
	public GameObject ExplosionEffect;
	public string ExplosionSound;
	
	public GameObject RollingSoundTrigger;
	
	private GiantBoulderTroopComponent _giantBoulder;
	
	private GameObject _trailGameObject;
	
	private float _rollAmount;

	void Start()
	{
		if (TileEntity != null)
		{
			_giantBoulder = TileEntity.FindComponentType<GiantBoulderTroopComponent>();
			if (_giantBoulder != null)
			{
				_giantBoulder.onCollide += OnCollide;
				_giantBoulder.onJump += OnJump;
				_giantBoulder.onLand += OnLand;
				_giantBoulder.onHitEdgeOfOmap += OnHitEdgeOfMap;
			}
		}

		// Sound is switched off first, then BeginRollingEffects below turns it back on after the
		// opening explosion.
		this.SetRollingSoundActive(false);

		this.Explode();
		this.BeginRollingEffects();
	}

	private void SetRollingSoundActive(bool active)
	{
		if (this.RollingSoundTrigger != null)
		{
			this.RollingSoundTrigger.SetActive(active);
		}
	}
	
	void Update()
	{
		this.UpdateRolling();
	}
	
	private void UpdateRolling()
	{
		if (this.RollingOverlay != null && this._giantBoulder != null && !WorldView.current.world.IsPaused())
		{
			float rollAmount = Time.deltaTime;

			// Moving toward positive x or y spins the other way. For example, a 0.02 second frame
			// gives 0.02 × 200 = 4 degrees, applied as -4 in that case.
			if (this._giantBoulder.RollDirection.x > 0f || this._giantBoulder.RollDirection.y > 0f)
			{
				rollAmount = -rollAmount; 
			}

			RollingOverlay.transform.Rotate (new Vector3 (0f, 0f, rollAmount * GIANT_BOULDER_ROLL_SPEED));
		}
	}

	void OnDestroy()
	{
		Destroy();
	}

	void Destroy()
	{
		if (_giantBoulder != null)
		{
			_giantBoulder.onCollide -= OnCollide;
			_giantBoulder.onJump -= OnJump;
			_giantBoulder.onLand -= OnLand;
			_giantBoulder.onHitEdgeOfOmap -= OnHitEdgeOfMap;
			
			// Clearing the reference also makes UpdateRolling stop spinning after teardown.
			_giantBoulder = null;
		}
	}
	
	void OnCollide(GiantBoulderTroopComponent giantBoulder)
	{
		this.PlaySound(BounceSound);
		this.SpawnEffectOnParent(BounceEffect, null);
	}
	
	void OnJump(GiantBoulderTroopComponent giantBoulder)
	{
		this.StopRollingEffects();
	}
	
	void OnLand(GiantBoulderTroopComponent giantBoulder)
	{
		this.BeginRollingEffects();
		this.SpawnEffectOnParent(BounceEffect, null);
	}	
	
	void OnHitEdgeOfMap(GiantBoulderTroopComponent giantBoulder)
	{
		this.PlaySound(ExplosionSound);
		this.SpawnEffectOnParent(ExplosionEffect, null);

		if (this.GiantBoulder != null)
		{
			this.GiantBoulder.SetActive(false);
		}

		this.SetRollingSoundActive(false);
	}
	
	void Explode()
	{
		this.PlaySound(ExplosionSound);
		this.SpawnEffectOnParent(ExplosionEffect, null);
	}
	
	void BeginRollingEffects()
	{
		// Only one trail exists at a time; StopRollingEffects destroys and clears it so the next
		// landing spawns a new one.
		if (this._trailGameObject == null)
		{
			this._trailGameObject = SpawnEffect(TrailEffect, TrailEffectHolder);
		}

		this.SetRollingSoundActive(true);
	}
	
	void StopRollingEffects()
	{
		if (this._trailGameObject != null)
		{
			GameObject.Destroy(this._trailGameObject);
			this._trailGameObject = null;
		}

		this.SetRollingSoundActive(false);
	}
	
	private GameObject SpawnEffect(GameObject effect, GameObject effectHolder)
	{
		GameObject effectGo = null;
		if (effect != null)
    	{
			GameObject effectObject = Instantiate(effect) as GameObject;

        	// Without a holder the trail is parented to this object, so it moves with the boulder.
        	effectObject.transform.parent = effectHolder ? effectHolder.transform : this.transform;
        	effectObject.transform.localPosition = new Vector3(0,0,0);
        	effectObject.transform.localRotation = Quaternion.identity;

			effectGo = effectObject;
	   }
		
		return effectGo;
	}
	
	private GameObject SpawnEffectOnParent(GameObject effect, GameObject effectHolder)
	{
		GameObject effectGo = null;
		if (effect != null)
    	{
			GameObject effectObject = Instantiate(effect) as GameObject;
			

        	// Unlike SpawnEffect, the effect becomes a sibling under this object's parent at this
        	// object's local position, so it stays where the event happened instead of following
        	// the boulder.
        	effectObject.transform.parent = effectHolder ? effectHolder.transform : this.transform.parent;
        	effectObject.transform.localPosition = this.transform.localPosition;
        	effectObject.transform.localRotation = Quaternion.identity;

			effectGo = effectObject;
	   }
		
		return effectGo;
	}
	
	private void PlaySound(string soundName)
	{
        // Needs a TileEntity before its world mode is read; sounds are silent in friendly mode and
        // use the template's sound prefix plus an underscore.
        if (!string.IsNullOrEmpty(soundName) && TileEntity != null && !this.TileEntity.parentTileMap.ownerWorld.IsFriendlyMode)
		{
			SoundEngine.PostEvent(TileEntity.template.soundPrefix + "_" + soundName);
		}
	}
}
