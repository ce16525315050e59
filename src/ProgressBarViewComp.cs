/*
 * Shows a value against a cap as a slider fraction and an animated number label, with an optional
 * second slider. Fraction ranges in TextInsteadOfNumbersRanges can swap the number for a string
 * from Lang and pin the slider to a set fraction. Each setter records its last arguments so
 * Refresh can replay them.
 */
using UnityEngine;
using Holoville.HOTween;
using System.Collections.Generic;

public class ProgressBarViewComp : MonoBehaviour {
    public AnimatedCappedNumber ProgressNumber;
    public UILabel NameLabel;
    public UISlider Slider;
    public UISprite SliderForegroundSprite;
    public bool ShowCap = true;
    public bool ShowSlider = true;
    public bool ShowNumberLabels = true;

    public UISlider SecondarySlider;

    public UISprite SecondarySprite;

    public bool isNegative = false;
    private int offset = 0;

    public List<TextInsteadOfNumbersRange> TextInsteadOfNumbersRanges = new List<TextInsteadOfNumbersRange>();

    /// <summary>
    /// Half-open fraction range [Min, Max). On a match, Text goes through Lang.GetString to the
    /// label, and a non-null ClampToValue replaces the slider fraction.
    /// </summary>
    public class TextInsteadOfNumbersRange
    {
        public readonly double Min;
        public readonly double Max;
        public readonly string Text;
        public readonly double? ClampToValue;

        public TextInsteadOfNumbersRange(double min, double max, string text, double? clampToValue = null)
        {
            this.Min = min;
            this.Max = max;
            this.Text = text;
            this.ClampToValue = clampToValue;
        }

        public bool IsInRange( double value )
        {
            return value >= this.Min && value < this.Max;
        }
    }

    /// <summary>
    /// Zeroes the sliders only if SetValue has not run yet, so a value set before Awake is kept.
    /// </summary>
    void Awake(){

		if(!hasBeenSet){
			if(Slider){
				Slider.sliderValue = 0;
			}
			if(SecondarySlider){
				SecondarySlider.sliderValue = 0;
			}
		}
	}


    // Use this for initialization
    void Start () {
        // Without the reference, later SetValue calls skip the slider; calls before Start still
        // move it.
        if (!ShowSlider)
        {
            Slider = null;
        }
	}

      private double? lastValue;
        private double? lastCap;
        private bool? lastIsAnimated;
        private float? lastSecondaryValue;
        private float? lastSecondaryCap;
        private bool? lastSecIsAnimated;

		private bool hasBeenSet = false;
        
    public void SetValue(double value, double cap, bool animated=false)
    {

	

		hasBeenSet = true;
            this.lastValue = value;
            this.lastCap = cap;
            this.lastIsAnimated = animated;

        // The fraction stays 0 when cap is 0 or negative, and it is not limited to the range 0 to
        // 1.
        double percent = 0;
        if (cap > 0)
        {
            percent = (value + offset) / cap;
        }

        // The first matching range wins. Example: a range from 0 to 0.01 with ClampToValue 0
        // catches value 0 of cap 10, so the slider goes to 0 and the label shows the range text.
        var textInsteadOfNumbersOutRange = this.TextInsteadOfNumbersRanges.Find( (obj) => obj.IsInRange( percent ) );
        if ( textInsteadOfNumbersOutRange != null )
        {
            percent = (textInsteadOfNumbersOutRange.ClampToValue != null) ? textInsteadOfNumbersOutRange.ClampToValue.Value : percent;
        }

        if(Slider!=null)
        if (animated)
        {
            
            // Tweens sliderValue over one second.
            HOTween.To(Slider, 1.0f, "sliderValue", percent);
        }else{
            Slider.sliderValue = (float)percent;
        }
        // The label gets a cap of -1 when the cap is hidden; the slider has already used the real
        // cap.
        if (!ShowCap)
        {
            cap = -1;
        }
        if (ProgressNumber)
        {
            if (ProgressNumber.gameObject)
            {
                ProgressNumber.gameObject.SetActive(ShowNumberLabels);
            }
            double finalValue = value;
            // The sign flips before offset is added: value 5 with offset 2 shows -3, while the
            // slider uses 7 divided by cap.
            if (isNegative)
            {
                finalValue *= -1.0f;
            }

            if ( textInsteadOfNumbersOutRange != null )
            {
                ProgressNumber.SetText( Lang.GetString(textInsteadOfNumbersOutRange.Text) );
            }
            else if (animated)
	        {
	            ProgressNumber.SetValuesAnimated(finalValue + offset, cap);
	        }
	        else
	        {
	            ProgressNumber.SetValues(finalValue + offset, cap);
	        }
        }

    }

    /// <summary>
    /// Records its arguments only when a secondary slider exists; the fraction is value / cap, or 0
    /// when cap is 0 or negative.
    /// </summary>
    public void SetSecondaryValue(float value, float cap, bool animated = false)
    {
        if (SecondarySlider != null)
            {
                this.lastSecondaryValue = value;
                this.lastSecondaryCap = cap;
                this.lastSecIsAnimated = animated;
                float percent = 0;
                if (cap > 0)
                {
                    percent = value / cap;
                }
                
                if (animated)
                {

                    HOTween.To(SecondarySlider, 1.0f, "sliderValue", percent);
                }
                else
                {
                    SecondarySlider.sliderValue = (float)percent;
                }
            }   
    }

    /// <summary>
    /// Replays the last recorded calls, for example after SetOffset, which does not redraw by
    /// itself.
    /// </summary>
    public void Refresh()
    {
        if(this.lastValue.HasValue && this.lastCap.HasValue){
            this.SetValue( this.lastValue.Value, this.lastCap.Value, this.lastIsAnimated.GetValueOrDefault(false) );
        }
        if(this.lastSecondaryValue.HasValue && this.lastSecondaryCap.HasValue){
            this.SetSecondaryValue( this.lastSecondaryValue.Value, this.lastSecondaryCap.Value, this.lastSecIsAnimated.GetValueOrDefault(false) );
        }
    }

    public void SetValueString(string text)
    {
        ProgressNumber.SetText(text);
    }

    public void SetColor(Color color)
    {
        if (SliderForegroundSprite != null)
        {
            SliderForegroundSprite.color = color;
        }
    }

    public void SetSecondaryColor(Color color)
    {
        if(SecondarySprite != null)
        {
            SecondarySprite.color = color;
        }
    }

    public void SetName(string name)
    {
        if (NameLabel != null)
        {
            NameLabel.text = name;
        }
    }

    public void SetOffset(int offset) {
        this.offset = offset;
    }
}
