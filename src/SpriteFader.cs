/*
 * Fades Target's alpha from 0 to 1 over FadeInSeconds, holds for StaySeconds, then fades to 0 over
 * FadeOutSeconds, chaining HOTween tweens on the Alpha property and optionally destroying the
 * GameObject at the end.
 */
using UnityEngine;

[RequireComponent(typeof(tk2dSprite))]
public class SpriteFader : MonoBehaviour {
	public bool AutoDestroy;
	public float FadeInSeconds = 1f;
	public float StaySeconds = 2f;
	public float FadeOutSeconds = 1f;
	public tk2dSprite Target;
	
	// Use this for initialization
	void Start () {
		if (Target == null) {
			// Without a target only this component is removed, leaving the GameObject.
			Destroy(this);
		} else {
			Alpha = 0;
			var parms = new Holoville.HOTween.TweenParms();
			parms.Prop("Alpha", 1f);
			parms.OnComplete(OnFadedIn);
			Holoville.HOTween.HOTween.To(this, FadeInSeconds, parms);
		}
	}
	
	void OnFadedIn() {
		var parms = new Holoville.HOTween.TweenParms();
		parms.Prop("Alpha", 0f);
		parms.OnComplete(OnFadedOut);
		parms.Delay(StaySeconds);
		Holoville.HOTween.HOTween.To(this, FadeOutSeconds, parms);
	}
	
	void OnFadedOut() {
		if (AutoDestroy) {
			Destroy(gameObject);
		}
	}
	
	public float Alpha {
		get {
			return Target.color.a;
		}
		set {
			var c = Target.color;
			c.a = value;
			Target.color = c;
		}
	}
}
