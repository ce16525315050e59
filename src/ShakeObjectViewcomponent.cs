/*
 * Shakes the object's local position and z-rotation around zero for a set time, with amplitude
 * shrinking linearly as the timer runs out. ShakeForDuration arms the timer. Each Update computes
 * an amount and offsets x with a sine wave, y at double frequency and half distance, and rotation
 * likewise. It then counts down by frame time and snaps back to zero when done.
 */
using UnityEngine;
using System;

public class ShakeObjectViewcomponent : MonoBehaviour {

	public enum ShakeBehavior {
		InverseLinear  
	}

	public ShakeBehavior shakeBehavior = ShakeBehavior.InverseLinear;

	public float SHAKE_POSITION_SPEED = 25f;
	public float SHAKE_ROTATION_SPEED = 25f;

	public float SHAKE_POSITION_DISTANCE = 1f;
	public float SHAKE_ROTATION_DISTANCE = .5f;

	public float shakeDuration = 1f;
	
	// Live
	private float shakeTimeInSeconds = 0;
	
	
	// Update is called once per frame
	void Update () {
		if (shakeTimeInSeconds > 0) {
			float shakeAmount = CalculateShakeAmount ();
			Vector3 localPosition = CalculatePositionForShakeAmount (shakeAmount);
			Vector3 localEulerAngles = CalculateRotationForshakeAmount (shakeAmount);
			
			gameObject.transform.localPosition = localPosition;
			gameObject.transform.localEulerAngles = localEulerAngles;
			
			shakeTimeInSeconds -= Time.deltaTime;

			if (shakeTimeInSeconds <= 0) {
				shakeTimeInSeconds = 0;
				shakeBehavior = ShakeBehavior.InverseLinear;
				// The rest pose is the local origin with no rotation.
				gameObject.transform.localPosition = Vector3.zero;
				gameObject.transform.localEulerAngles = Vector3.zero;
			}

		}
	}
	
	public void ShakeForDuration(TimeSpan timeSpan, ShakeBehavior shakeBehavior = ShakeBehavior.InverseLinear) {
		// Taking the max means a shorter request never cuts an ongoing shake short.
		shakeTimeInSeconds = Mathf.Max (shakeTimeInSeconds, (float)timeSpan.TotalSeconds);
		this.shakeBehavior = shakeBehavior;
	}

	private float CalculateShakeAmount() {
		float shakeAmount = 0;
		switch (shakeBehavior) {
		case ShakeBehavior.InverseLinear:
			shakeAmount = ShakeBehaviorInverseLinear ();
			break;
		}
		return shakeAmount;
	}

	private float ShakeBehaviorInverseLinear ()
	{
		// Simplifies to shakeTimeInSeconds / shakeDuration: with duration 1 and 0.25s left, amount
		// is 0.25; a requested time longer than shakeDuration gives an amount above 1.
		return 1f - (shakeDuration - shakeTimeInSeconds) / shakeDuration;
	}

	private Vector3 CalculatePositionForShakeAmount(float shakeAmount) {
		return new Vector3 (
			Mathf.Sin (shakeTimeInSeconds * SHAKE_POSITION_SPEED) * shakeAmount * SHAKE_POSITION_DISTANCE,
			Mathf.Sin (shakeTimeInSeconds * SHAKE_POSITION_SPEED * 2f) * shakeAmount * SHAKE_POSITION_DISTANCE / 2f,
			0);
	}

	private Vector3 CalculateRotationForshakeAmount(float shakeAmount) {
		return new Vector3 (0, 0, Mathf.Sin (shakeTimeInSeconds * SHAKE_ROTATION_SPEED * 2) * shakeAmount * SHAKE_ROTATION_DISTANCE);
	}
}
