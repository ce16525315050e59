/*
 * Switches targetGameObject on or off in response to messages from the tile entity on the nearest
 * TileEntityViewComponent, found on this object or its ancestors. The enable and disable lists set
 * the state directly and drop any remembered state. The remember pair hides a currently active
 * target and later restores it, but only if this component was the one that hid it.
 */
using UnityEngine;
using System.Collections.Generic;


public class ToggleGameObjectActiveOnEvent : MonoBehaviour
{
	public GameObject targetGameObject;
	public bool StartEnabled = false;
	public List<TileEntityMessageType> enableEvents;
	public List<TileEntityMessageType> disableEvents;
	public List<TileEntityMessageType> disableActiveAndRememberEvents;
	public List<TileEntityMessageType> reenableRememberedEvents;

	TileEntity _tileEntity = null;
	bool _isGameObjectActivated = false;

	void Start()
	{
		Transform t = transform;
		TileEntityViewComponent tvc = null;
		// Walks up the hierarchy, moving to the parent after each check, until a view component is
		// found or the root has been passed.
		while (t != null && tvc == null) {
			tvc = t.GetComponent<TileEntityViewComponent>();
			t = t.parent;
		}
		if (tvc != null) {
			_tileEntity = tvc.TileEntity;
			if (_tileEntity != null) {
				_tileEntity.onMessage += OnMessage;
			}
		}

		SetGameObjectActivated(StartEnabled);
	}


	void OnDestroy()
	{
		if (_tileEntity != null) {
			_tileEntity.onMessage -= OnMessage;
		}
	}

	void OnMessage(TileEntity entity, TileEntityMessageType msg, object payload)
	{
		if (entity == _tileEntity)
		{
			if (enableEvents != null && enableEvents.Contains(msg)) {
				SetGameObjectActivated(true);
				// An explicit enable or disable cancels any pending remembered restore.
				_isGameObjectActivated = false;
			}
			else if (disableEvents != null && disableEvents.Contains(msg)) {
				SetGameObjectActivated(false);
				_isGameObjectActivated = false;
			}

			// Because this runs after the enable and disable check, a message in both enableEvents
			// and disableActiveAndRememberEvents first enables the target, then hides it again and
			// remembers it.
			if (!_isGameObjectActivated) {
				// An inactive target is not remembered, so a later reenable event will not turn on
				// something that was already off.
				if (disableActiveAndRememberEvents != null && disableActiveAndRememberEvents.Contains(msg) && targetGameObject.activeSelf) {
					_isGameObjectActivated = true;
					SetGameObjectActivated(false);
				}
			}
			else {
				if (reenableRememberedEvents != null && reenableRememberedEvents.Contains(msg)) {
					_isGameObjectActivated = false;
					SetGameObjectActivated(true);
				}
			}
		}
	}

	void SetGameObjectActivated(bool value)
	{
		if (targetGameObject != null)
			targetGameObject.SetActive(value);
	}
}
