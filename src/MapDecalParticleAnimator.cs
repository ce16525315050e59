/*
 * Plays a decal's appear or disappear effect by activating its object, then counts down two
 * separate timers each frame: one reports the animation finished, the other deactivates the
 * object.
 */
using UnityEngine;

public class MapDecalParticleAnimator : MapDecalAnimator {

	public bool playOnAppear;
	public bool playOnDisappear;
	
	public float hideTime;

	public float finishTime;
	private float finishTimer;
	private float hideTimer;
	
	void Start () {
	
	}

	/// <summary>
	/// A direction whose play flag is off finishes at once without activating anything.
	/// </summary>
	protected override void StartAnimation(bool shouldEnable){
		
		if (shouldEnable && playOnAppear){
			gameObject.SetActive(true);
			this.finishTimer = this.finishTime;
			this.hideTimer = this.hideTime;
		}else if (!shouldEnable && playOnDisappear){
			gameObject.SetActive(true);
			this.finishTimer = this.finishTime;
			this.hideTimer = this.hideTime;
		}else {
			OnAnimationFinish();
		}
		
	}
	
	// Update is called once per frame
	public void Update () {
		
		if (finishTimer > 0f){
			finishTimer -= Time.deltaTime;
			if (finishTimer <= 0f){
				OnAnimationFinish();
			}
		}
		
		// With hideTime at zero or below, this timer never runs and the object stays active.
		if (hideTimer > 0f){
			hideTimer -= Time.deltaTime;
			if (hideTimer <= 0f){
				gameObject.SetActive(false);
			}
		}
		
	}
}
