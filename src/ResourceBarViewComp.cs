/*
 * Shows an amount of one ResourceTypes value as a slider fraction and an animated number. The name
 * label is filled from ResourceTypesUtil at Start and on RefreshName.
 */
using UnityEngine;
using Holoville.HOTween;

public class ResourceBarViewComp : MonoBehaviour {
    public ResourceTypes ResourceType;
    public AnimatedCappedNumber ResourceNumber;
    public UILabel NameLabel;
    public UISlider Slider;
    public UIFilledSprite SliderForegroundSprite;
    public bool ShowCap = true;
    public bool ShowSlider = true;
	// Use this for initialization
	void Awake () {
		// Slider must be assigned, since it is used here without a check.
		Slider.sliderValue = 0;
	}
	
	void Start () {
        if (NameLabel)
        {
            NameLabel.text = ResourceTypesUtil.GetLocalizedResourceName(ResourceType);
        }
        if (!ShowSlider)
        {
            Slider = null;
        }
	}

    public void SetValue(int value, int cap, bool animated)
    {
        if (Slider != null)
        {
            float percent = 0;
            if (cap > 0)
            {
                // Float division makes 3 of 4 give 0.75 rather than 0; a cap of 0 or less leaves
                // the fraction at 0.
                percent = (float)value / (float)cap;
            }
            if (animated)
            {
                HOTween.To(Slider, 1.0f, "sliderValue", percent);
            }
            else
            {
                Slider.sliderValue = percent;
            }
        }
        // The number label gets a cap of -1 when the cap is hidden.
        if (!ShowCap)
        {
            cap = -1;
        }
        if (animated)
        {
            ResourceNumber.SetValuesAnimated(value, cap);
        }
        else
        {
            ResourceNumber.SetValues(value, cap);
        }
    }

    public void RefreshName()
    {
        NameLabel.text = ResourceTypesUtil.GetLocalizedResourceName(ResourceType);
    }
}
