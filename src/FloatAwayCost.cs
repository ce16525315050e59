/*
 * Shows a cost as a label and icon that float upward and fade out, then destroys itself.
 * CreateForCost spawns an instance that tracks a world transform and fills it through SetCost.
 * Start then runs three tweens with the same ease, delay and duration: a relative move on Holder,
 * and alpha fades on Label and Sprite. When the move finishes, the whole object is destroyed.
 */
using System.Collections.Generic;
using UnityEngine;
using Holoville.HOTween;

public class FloatAwayCost: MonoBehaviour
{
	public GameObject Holder;
	public UILabel Label;
	public UISprite Sprite;
	public float TweenDuration = 1.5f;
	public float TweenDelay = 0.2f;
	public float TweenPositionY = 80f;
	public EaseType TweenEase = EaseType.EaseInExpo;
	
	void Start()
	{
		TweenParms parms = new TweenParms();
		// The true flag makes the move relative, so Holder rises TweenPositionY (80 by default)
		// above its start. Only this tween carries OnComplete, so it alone ends the object's life.
		parms.Prop("localPosition", new Vector3(0, TweenPositionY, 0), true).OnComplete(OnComplete);
		parms.Ease(TweenEase);
		parms.Delay(TweenDelay);
		HOTween.To(Holder.transform, TweenDuration, parms);
		parms = new TweenParms();
		parms.Prop("alpha", 0f);
		parms.Ease(TweenEase);
		parms.Delay(TweenDelay);
		HOTween.To(Label, TweenDuration, parms);
		HOTween.To(Sprite, TweenDuration, parms);
	}

	void OnComplete()
	{
		Destroy(gameObject);
	}

	public void SetCost( Cost cost )
	{
		Sprite.spriteName = ResourceTypesUtil.GetIconName(cost.resource);
		if (Label)
		{
			// A zero amount takes the negative branch. Mathf.Abs keeps the number unsigned, so
			// -250 is shown as 250 under the negative text key.
			if (cost.amount > 0)
			{
				Label.text = Lang.GetString("FloatAwayCostPositive", new Dictionary<string, string>{{"amount" , UIUtils.FormatCurrency(cost.amount)}} );
			}
			else
			{
				Label.text = Lang.GetString("FloatAwayCostNegative", new Dictionary<string, string>{{"amount" , UIUtils.FormatCurrency(Mathf.Abs(cost.amount))}} );
			}
		}
	}
	
	public static void CreateForCost( Cost cost, Transform worldTransform )
	{
		FloatAwayCost inst = WorldView.current.CreateTrackingUI<FloatAwayCost>("entities/ui/FloatAwayCost", worldTransform, 0, VisualisationLayer.Default);
		inst.SetCost(cost);
	}
}
