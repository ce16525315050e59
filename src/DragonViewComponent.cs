/*
 * Plays a dragon's sounds and effects from two event sources: tile entity messages (teleport out
 * and in) and sprite animation frame events ("flap", "flap_sound", "attack"). Start subscribes to
 * both and caches one particle emitter per AttackEffects entry, and OnDestroy unsubscribes from
 * both. At most one flap effect exists at a time: it is spawned on a "flap" frame and destroyed on
 * teleport out, so a later flap frame can spawn a fresh one.
 */
using UnityEngine;
using System.Collections.Generic;

public class DragonViewComponent : BaseWorldComponent
{
	public string TeleportOutSoundName;
	public string TeleportInSoundName;

	public string FlapSoundName;

	public GameObject FlapEffectHolder;
	public GameObject FlapEffect;

	public List<GameObject> AttackEffects;

	private GameObject _flapEffect;

	/// <summary>
	/// Holds one entry per AttackEffects object, null when that object has no ParticleEmitter;
	/// ActivateAttackEffects skips the null entries.
	/// </summary>
	private List<ParticleEmitter> _attackParticleEmitters = new List<ParticleEmitter>();
	
	void Start()
	{
		if (TileEntity != null)
		{
			TileEntity.onMessage += OnMessage;
		}		
		
		if (TileEntityViewComponent != null)
		{
			TileEntityViewComponent.BaseAnimation.AnimationEventTriggered += OnAnimationEventTriggered;
		}
		
		if (AttackEffects != null)
		{
			foreach (GameObject effect in this.AttackEffects)
			{
				_attackParticleEmitters.Add(effect.GetComponent<ParticleEmitter>());
			}
		}
	}

	void Update()
	{
		
	}

	void OnDestroy()
	{
		Destroy();
	}

	void Destroy()
	{
		if (TileEntity != null)
		{
			TileEntity.onMessage -= OnMessage;
		}
		
		if (TileEntityViewComponent != null)
		{
			TileEntityViewComponent.BaseAnimation.AnimationEventTriggered -= OnAnimationEventTriggered;
		}
	}

	void OnMessage(TileEntity entity, TileEntityMessageType msg, object payLoad)
	{
		// The handler receives messages for any entity, so messages about other entities are
		// ignored.
		if (entity == this.TileEntity)
		{
			if (msg == TileEntityMessageType.TeleportOut)
			{
				PlaySound(TeleportOutSoundName);
				
				if (_flapEffect != null)
				{
					GameObject.Destroy(_flapEffect);
					_flapEffect = null;
				}
			}
			else if (msg == TileEntityMessageType.TeleportIn)
			{
				PlaySound(TeleportInSoundName);
			}
		}
    }

	void OnAnimationEventTriggered(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frame)
	{
		// The frame index must fall inside the clip's frame array before its event info is read.
		if (clip != null && clip.frames != null && frame < clip.frames.Length)
		{
			string evt = clip.frames[frame].eventInfo;
			if (evt == "flap")
			{	
				// A new flap effect is skipped while one already exists, and always skipped on
				// low-performance devices.
				if (_flapEffect == null && !PandaDevice.IsLowPerformance)
				{
					_flapEffect = EffectUtils.SpawnEffect(FlapEffect, FlapEffectHolder.transform);
				}
			}
			else if (evt == "flap_sound")
			{
				PlaySound(FlapSoundName);
			}
			else if (evt == "attack")
			{
				ActivateAttackEffects();
			}
            
		}
	}	
	
	/// <summary>
	/// Instantiates the effect as a child of the holder, or of this object when there is no holder,
	/// at local origin with identity rotation; a null effect returns null.
	/// </summary>
	GameObject SpawnEffect(GameObject effect, GameObject effectHolder)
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

	private void PlaySound(string soundName)
	{
		// Sounds are silent in friendly mode. The event name is the template's sound prefix, an
		// underscore, then the name: prefix "d" and name "flap" post "d_flap".
		if (!string.IsNullOrEmpty(soundName) && !this.TileEntity.parentTileMap.ownerWorld.IsFriendlyMode)
		{
			SoundEngine.PostEvent(this.TileEntity.template.soundPrefix + "_" + soundName);
		}
	}

	private void ActivateAttackEffects()
	{		
		foreach (var emitter in this._attackParticleEmitters)
		{
			if (emitter != null)
			{
				emitter.emit = true;
			}
		}
	}
}
