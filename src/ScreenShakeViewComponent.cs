/*
 * Shakes the world view's iso camera with the configured intensity and duration, either when
 * called directly or, if enabled, once after a delay that begins in Start.
 */
using System.Collections;
using UnityEngine;

public class ScreenShakeViewComponent : BaseWorldComponent {

	public bool ShakeAfterDelay;
	public float DelayInSeconds;
	public float ShakeIntensity;
	public float ShakeDuration;

	// Use this for initialization
	private void Start() {
		if (ShakeAfterDelay) {
			StartCoroutine(ShakeAfterDelayCoroutine());
		}
	}

	private IEnumerator ShakeAfterDelayCoroutine() {
		yield return new WaitForSeconds(DelayInSeconds);
		Shake();
	}

	public void Shake() {
		Shake(ShakeIntensity, ShakeDuration);
	}

	public void Shake(float intensity, float duration) {

		// The shake is ignored when there is no world view or camera, when intensity isn't
		// positive, or when duration is negative.
		if (WorldView.current != null && WorldView.current.isoCamera != null && intensity > 0.0f && duration >= 0.0f) {
			WorldView.current.isoCamera.Shake(intensity, duration);
		}
	}
}
