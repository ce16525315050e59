/* UI in the world for resource collection */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Sits above a gacha structure, sends presses on to that structure, and limits its Update work to
/// once every UpdateFreq seconds.
/// </summary>
public class GachaCollectUI : MonoBehaviour
{
	const float UpdateFreq = 1.0f;
	public UILabel Label;
	public UISprite Icon;
	public UISprite IconBg;
	public Color Color = Color.white;
	public Color FullColor = Color.red;
	public List<UISprite> BgSprites;
	
	float updateDelay = 0.0f;
	GachaComponent gachaComponent;
	GameObject buttonPressReceiver;
	
	void Start()
	{
	
	}

	void OnPress( bool pressed )
	{
		if (buttonPressReceiver)
		{
			// DontRequireReceiver lets the message go unanswered without error if the structure
			// has no OnUIPress handler.
			buttonPressReceiver.SendMessage("OnUIPress", pressed, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	public void OnEnable()
	{
		// Zeroing the delay makes the first Update after re-enabling refresh at once instead of
		// waiting out a leftover countdown.
		updateDelay = 0f;
	}
	
	public void Update()
	{
	// Frames with a positive delay only count it down, so with UpdateFreq at 1.0 the rest runs
	// about once a second.
	if (updateDelay > 0f)
		{
			updateDelay -= Time.deltaTime;
			return;
		}
		updateDelay = UpdateFreq;
		
		// The label is left untouched until SetGachaClaimComponent has been called.
		if (gachaComponent == null)
		{
			return;
		}
		
		if (Label)
		{			
			Label.text = string.Empty;
		}
	}

	public void SetGachaClaimComponent(GachaComponent gacha)
	{
		gachaComponent = gacha;
	}

	public static GachaCollectUI CreateForStructure(GachaComponent gachaComp, Transform t)
	{
		GachaCollectUI inst = WorldView.current.CreateTrackingUI<GachaCollectUI>("entities/ui/GachaCollectUI", t, gachaComp.parentEntity.template.tileWidth, VisualisationLayer.Default);
		inst.SetGachaClaimComponent(gachaComp);
		// The tracked transform's GameObject receives the forwarded OnUIPress messages.
		inst.buttonPressReceiver = t.gameObject;
		
		return inst;
	}
	
	public void SetHidden( bool hide )
	{
		UIUtils.SetActiveIfExists(Label, !hide);
		UIUtils.SetActiveIfExists(Icon, !hide);
		UIUtils.SetActiveIfExists(IconBg, !hide);
		
		if (BgSprites != null)
		{
			foreach (var sprite in BgSprites)
			{
				UIUtils.SetActiveIfExists(sprite, !hide);
			}
		}
		
		// Deactivating the root also stops Update, and OnEnable resets the delay once the object
		// is shown again.
		gameObject.SetActive(!hide);
	}
}
