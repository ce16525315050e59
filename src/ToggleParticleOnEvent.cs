/*
 * Starts and stops particle emission on particleEntity and particleEntityList in response to
 * messages from the tile entity on the nearest TileEntityViewComponent, found on this object or
 * its ancestors. Enable and disable events set emission directly. Clear events remove the
 * particles already alive. The remember pair pauses emission only while something is emitting and
 * resumes it only if this component paused it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;


public class ToggleParticleOnEvent : MonoBehaviour
{
	public GameObject particleEntity;
	public List<GameObject> particleEntityList;
	public bool StartEnabled = false;
	public List<TileEntityMessageType> enableEvents;
	public List<TileEntityMessageType> disableEvents;
	public List<TileEntityMessageType> clearParticlesEvents;
	public List<TileEntityMessageType> disableActiveAndRememberEvents;
	public List<TileEntityMessageType> reenableRememberedEvents;

	TileEntity _entity = null;
	ParticleEmitter _particleEmitter = null;
	List<ParticleEmitter> _particleEmitterList = new List<ParticleEmitter>();
	bool _haveDisabledParticle = false;

	void Start()
	{
		if (particleEntity != null)
			_particleEmitter = particleEntity.GetComponent<ParticleEmitter>();
		// List entries without a ParticleEmitter are dropped here, so later calls only touch real
		// emitters.
		foreach (GameObject go in particleEntityList)
		{
			ParticleEmitter PE = go.GetComponent<ParticleEmitter>();
			if (PE != null) {
				_particleEmitterList.Add (PE);
			}
		}

		Transform t = transform;
		TileEntityViewComponent tvc = null;
		while (t != null && tvc == null) {
			tvc = t.GetComponent<TileEntityViewComponent>();
			t = t.parent;
		}
		if (tvc != null) {
			_entity = tvc.TileEntity;
			if (_entity != null) {
				_entity.onMessage += OnMessage;
			}
		}
		SetParticleEnabled(StartEnabled);
	}


	void OnDestroy()
	{
		if (_entity != null) {
			_entity.onMessage -= OnMessage;
		}
	}

	void OnMessage(TileEntity entity, TileEntityMessageType msg, object payload)
	{
		if (entity == _entity)
		{
			if (enableEvents != null && enableEvents.Contains(msg)) {
				SetParticleEnabled(true);
				_haveDisabledParticle = false;
			}
			else if (disableEvents != null && disableEvents.Contains(msg)) {
				SetParticleEnabled(false);
				_haveDisabledParticle = false;
			}

			// Clearing is checked on its own, so one message can both clear the live particles and
			// enable or disable emission.
			if (clearParticlesEvents != null && clearParticlesEvents.Contains(msg)) {
				ClearParticles();
			}

			// This runs after the enable and disable check, so an explicit enable or disable
			// cancels a remembered pause.
			if (!_haveDisabledParticle) {
				if (disableActiveAndRememberEvents != null && disableActiveAndRememberEvents.Contains(msg) && IsParticleEmitting()) {
					_haveDisabledParticle = true;
					SetParticleEnabled(false);
				}
			}
			else {
				if (reenableRememberedEvents != null && reenableRememberedEvents.Contains(msg)) {
					_haveDisabledParticle = false;
					SetParticleEnabled(true);
				}
			}
		}
	}

	bool IsParticleEmitting()
	{
		// Counts as emitting if the single emitter or any listed emitter has emit set.
		return (_particleEmitter != null && _particleEmitter.emit) ||
			(_particleEmitterList != null && _particleEmitterList.Exists(emitter => emitter.emit));
	}

	/// <summary>
	/// Setting emit to false only stops new particles; existing ones live out their lifetime unless
	/// ClearParticles removes them.
	/// </summary>
	void SetParticleEnabled(bool value)
	{
		if (_particleEmitter != null)
			_particleEmitter.emit = value;
		foreach(ParticleEmitter PE in _particleEmitterList)
		{
			if (PE != null)
				PE.emit = value;
		}
	}

	void ClearParticles()
	{
		if (_particleEmitter != null)
			_particleEmitter.ClearParticles();
		foreach(ParticleEmitter PE in _particleEmitterList)
		{
			if (PE != null)
				PE.ClearParticles();
		}
	}
}
