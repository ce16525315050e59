// Stand-in for NGUI 2.x (UISlider): a value from 0 to 1 with its foreground (the bar) and thumb; a change
// is sent as the message functionName to eventReceiver.
using UnityEngine;

public class UISlider : MonoBehaviour
{
	public Transform foreground;
	public Transform thumb;
	public GameObject eventReceiver;
	public string functionName = "OnSliderChange";

	[SerializeField] float rawValue = 1f;

	public float sliderValue
	{
		get { return rawValue; }
		set
		{
			float val = Mathf.Clamp01(value);
			if (val == rawValue) return;
			rawValue = val;
			if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
			{
				eventReceiver.SendMessage(functionName, val, SendMessageOptions.DontRequireReceiver);
			}
		}
	}
}
