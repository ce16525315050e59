/*
 * Shows an "amount / cap" figure on the UILabel of the same GameObject, or only the amount when
 * the cap is negative. Values are either set at once or tweened with HOTween over
 * VALUE_INCREASE_ANIMATION_DURATION seconds. The tween writes to the public fields amount and cap
 * by name. Its update and complete callbacks copy those fields into displayAmount and displayCap
 * and then format the label. queuedAmount and tweenStartAmount bound the shown value, so an easing
 * that overshoots never displays past the target.
 */
using System;
using UnityEngine;
using Holoville.HOTween;

public class AnimatedCappedNumber : MonoBehaviour {

	// ------------------------------------------------
	// ------------------------------------------------
	// VARIABLES
	// ------------------------------------------------
	// ------------------------------------------------
	
	public const float VALUE_INCREASE_ANIMATION_DURATION = 1.0f;
	
	private UILabel label;

	[NonSerialized]
	public bool ShowDecimals = true;

    public double displayAmount; // what number are we currently displaying
    public double amount; // what number should we currently be
    public double cap; // the total
    public double displayCap; // the total

	private double queuedAmount; // what number are we animating to
	private double tweenStartAmount; // what was the animation's starting amount
	
    private Tweener currentTweener = null;


	// ------------------------------------------------
	// ------------------------------------------------
	// LIFECYCLE METHODS AND EVENTS
	// ------------------------------------------------
	// ------------------------------------------------

	private void Awake() {
		
        // get references
        EnsureLabel();
					
	}

    private void EnsureLabel() {
        label = GetComponent<UILabel>();
    }

	// ------------------------------------------------
	// ------------------------------------------------
	// public methods
	// ------------------------------------------------
	// ------------------------------------------------

    public void SetValues(double amount, double cap)
    {
		// Fetched again here so the label is found even when this runs before Awake.
		EnsureLabel();

        // queuedAmount is reset too, so it matches the value now shown.
        displayAmount = queuedAmount = amount;
        this.amount = amount;
        this.cap = cap;
        UpdateLabel();
    }

    public void SetValuesAnimated(double newAmount, double newCap)
    {
		EnsureLabel();

        // Mid-tween, amount holds the partly tweened value, so an interrupted animation continues
        // from there rather than jumping back.
        this.tweenStartAmount = this.amount;
        this.queuedAmount = newAmount;

        // HOTween finds the fields "amount" and "cap" by name through reflection, so renaming them
        // breaks the tween. The false flag makes the targets absolute rather than relative.
        TweenParms tp = new TweenParms().Prop("amount", newAmount, false);
        if (newCap >= 0)
        {
            tp.Prop("cap", newCap, false);
        }
        else
        {
            // A negative cap is applied at once and not tweened; it switches the label to
            // amount-only.
            this.cap = -1;
        }

        // The previous tween is killed so two tweens don't write amount at the same time.
        if (currentTweener != null && currentTweener.IsTweening(this))
        {
            currentTweener.Kill();
        }
        currentTweener = HOTween.To(this, VALUE_INCREASE_ANIMATION_DURATION, tp
            .OnUpdate(UpdateLabel)
            .OnComplete(CompleteUpdateLabel));
    }

    // ------------------------------------------------
	// ------------------------------------------------
	// internal methods
	// ------------------------------------------------
	// ------------------------------------------------

    private void UpdateLabel()
    {
        displayAmount = amount;
        // Clamps an overshoot. For a tween from 100 to 200, an eased value of 205 lies 105 from
        // the start, more than 100, so 200 is shown instead.
        if (Math.Abs(tweenStartAmount - displayAmount) > Math.Abs(tweenStartAmount - queuedAmount))
        {
            displayAmount = queuedAmount;
        }
        displayCap = cap;
        UpdateLabelString();
    }

    private void CompleteUpdateLabel()
    {
        // Completion always shows exactly the queued target, whatever the easing left in amount.
        displayAmount = queuedAmount;
        displayCap = cap;
        UpdateLabelString();
    }

    private void UpdateLabelString()
    {
        if (displayCap >= 0)
        {
            if (label != null)
            {
                // With ShowDecimals off, the values are rounded to the nearest int before commas
                // are added.
                if (ShowDecimals)
                {
                    label.text = StringUtils.AddCommasToDoublePrecisionNumber(displayAmount, 0) + " / " + StringUtils.AddCommasToDoublePrecisionNumber(displayCap, 0);
                }
                else
                {
                    label.text = StringUtils.AddCommasToNumber((int)Math.Round(displayAmount)) + " / " + StringUtils.AddCommasToNumber((int)Math.Round(displayCap));
                }
            }
        }
        else
        {
            if (label != null)
            {
                if (ShowDecimals)
                {
                    label.text = "" + StringUtils.AddCommasToDoublePrecisionNumber(displayAmount, 0);
                }
                else
                {
                    label.text = "" + StringUtils.AddCommasToNumber((int)Math.Round(displayAmount));
                }
            }
        }
    }

	
	/// <summary>
	/// Writes raw text with no formatting; the next tween update or SetValues call overwrites it.
	/// </summary>
	public void SetText(string text) {

        EnsureLabel();

        if (label != null) {
            label.text = text;
        }

	}
}
