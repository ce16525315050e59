using UnityEngine;

public class tk2dTileMapDemoCoin : MonoBehaviour {
	public tk2dSpriteAnimator animator;
	
	void Awake() {
		if (animator == null) {
			Debug.LogError("Coin - Assign animator in the inspector before proceeding.");
			this.enabled = false;
			return;
		}
		// The animator starts off and OnBecameVisible turns it on, so it runs only while a camera
		// renders the coin.
		animator.enabled = false;
	}
	
	void OnBecameInvisible() {
		// Disable animator so it stops ticking when it's not on-screen
		if (animator.enabled) {
			animator.enabled = false;
		}
	}
	
	void OnBecameVisible() {
		// Enable animator so it ticks
		if (!animator.enabled) {
			animator.enabled = true;
		}
	}
}
