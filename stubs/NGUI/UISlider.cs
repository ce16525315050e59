// Stand-in for NGUI 2.x (UISlider): a value from 0 to 1 (in numberOfSteps steps when set), told to
// onValueChange and the eventReceiver's functionName when it changes; the foreground is scaled to it.
using UnityEngine;

public class UISlider : MonoBehaviour
{
	public delegate void OnValueChange(float val);

	public static UISlider current;

	public Transform foreground;
	public Transform thumb;
	public GameObject eventReceiver;
	public string functionName = "OnSliderChange";
	public int numberOfSteps = 0;
	public OnValueChange onValueChange;

	[SerializeField] float rawValue = 1f;
	Vector3 mFullScale = Vector3.zero;

	public float sliderValue
	{
		get
		{
			float val = rawValue;
			if (numberOfSteps > 1) val = Mathf.Round(val * (numberOfSteps - 1)) / (numberOfSteps - 1);
			return val;
		}
		set { Set(value); }
	}

	void Set(float input)
	{
		float before = sliderValue;
		rawValue = Mathf.Clamp01(input);
		float val = sliderValue;
		if (foreground != null)
		{
			if (mFullScale == Vector3.zero) mFullScale = foreground.localScale;
			foreground.localScale = new Vector3(mFullScale.x * val, mFullScale.y, mFullScale.z);
		}
		if (before == val) return;
		current = this;
		if (onValueChange != null) onValueChange(val);
		if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
		{
			eventReceiver.SendMessage(functionName, val, SendMessageOptions.DontRequireReceiver);
		}
		current = null;
	}
}
