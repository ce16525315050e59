/*
 * Counts a UILabel's text from one integer to another by tweening the fromNumber property with
 * HOTween, writing it on every update and at completion. A new Count kills any running tween
 * first.
 */
using UnityEngine;
using Holoville.HOTween;

public class AnimatedIntCounter {
	
	private UILabel label;
    private Tweener tweener;

    public int fromNumber { get; set; }

    public void Count(UILabel label, int fromNumber, int toNumber, float time = 2.0f) {
        if (tweener != null) {
            tweener.Kill();
        }

        this.label = label;
        this.fromNumber = fromNumber;
        label.text = fromNumber.ToString ();

        TweenParms tp = new TweenParms().Prop("fromNumber", toNumber, false);
        this.tweener = HOTween.To(this, time, tp
            .OnUpdate(UpdateText)
            .OnComplete(UpdateText));
    }

    private void UpdateText() {
        label.text = fromNumber.ToString();
    }
}
