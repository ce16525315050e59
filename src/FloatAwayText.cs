using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;

/// <summary>
/// Specifically implement this functionality in a class in order to allow flexability
/// in allowing us to eventually handle localisation of text.
/// </summary>
public class FloatAwayText : MonoBehaviour 
{
	public UILabel	Label;
	public float 	TweenDuration = 1.5f;
	public float	TweenDelay = 0.2f;
	public float	TweenPositionY = 80.0f;
	public EaseType	TweenEase = EaseType.EaseInExpo;

	// Use this for initialization
	void Start () 
	{
		// Without a label no tween runs, so the object is never destroyed here.
		if (!Label)
		{
			return;
		}

		TweenParms tweenParms = new TweenParms();
		// Moves up by TweenPositionY from the current position. Only this tween's completion
		// destroys the object, so the fade below uses the same duration and delay to end at the
		// same moment.
		tweenParms.Prop("localPosition", new Vector3(0.0f, TweenPositionY, 0.0f), true).OnComplete(OnComplete);
		tweenParms.Ease(TweenEase);
		tweenParms.Delay(TweenDelay);
		HOTween.To(Label.transform, TweenDuration, tweenParms);

		tweenParms = new TweenParms();
		tweenParms.Prop("alpha", 0.0f);
		tweenParms.Ease(TweenEase);
		tweenParms.Delay(TweenDelay);
		HOTween.To(Label, TweenDuration, tweenParms);
	}

	private void OnComplete()
	{
		Destroy(gameObject);
	}

	public void SetText(string txt)
	{
		if (Label)
		{
			Label.text = txt;
		}
	}

	public void SetColor(Color color)
	{
		if (Label)
		{
			Label.color = color;
		}
	}
}
