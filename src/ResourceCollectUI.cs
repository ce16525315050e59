/* UI in the world for resource collection */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Counter above a resource structure. About once a second it shows the gathered amount and tints
/// the background sprites FullColor when storage is full, or Color otherwise.
/// </summary>
public class ResourceCollectUI : MonoBehaviour
{
	const float UpdateFreq = 1.0f;

	public UILabel Label;
	public UISprite Icon;
	public UISprite IconBg;
	public Color Color = Color.white;
	public Color FullColor = Color.red;
	public List<UISprite> BgSprites;
	
	float updateDelay = 0.0f;
	GatherResourceComponent gatherComponent;
	GameObject buttonPressReceiver;
	
	void Start()
	{
	
	}

	void OnPress( bool pressed )
	{
		if (buttonPressReceiver)
		{
			// Presses go on to the structure's GameObject as OnUIPress, and no receiver is
			// required.
			buttonPressReceiver.SendMessage("OnUIPress", pressed, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	public void OnEnable()
	{
		// A zero delay makes the first Update after enabling refresh at once.
		updateDelay = 0f;
	}
	
	public void Update()
	{
		// With UpdateFreq at 1.0, the refresh runs about once a second; the frames in between only
		// count down.
		if (updateDelay > 0f)
		{
			updateDelay -= Time.deltaTime;
			return;
		}
		updateDelay = UpdateFreq;
		
		if (gatherComponent == null)
		{
			return;
		}
		
		if (Label)
		{
			int amount = gatherComponent.GetResourceAmountForDisplay();
			Label.text = amount.ToString();
		}
		
		Color stateColour = (gatherComponent.IsResourceFull()) ? FullColor : Color;

		// Missing sprite entries are skipped; the others all get the same state colour.
		for (int i = BgSprites.Count - 1; i >= 0; --i)
		{
			UISprite sprite = BgSprites[i];
			if (sprite)
			{
				sprite.color = stateColour;
			}
		}
	}

	public void SetResourceProduction(GatherResourceComponent gather)
	{
		gatherComponent = gather;
		// The icon and its background get the same sprite name, taken from the gather's resource
		// type.
		string icon = ResourceTypesUtil.GetIconName(gather.type);
		if (Icon)
		{
			Icon.spriteName = icon;
		}
		if (IconBg)
		{
			IconBg.spriteName = icon;
		}
	}

	public static ResourceCollectUI CreateForStructure(GatherResourceComponent gather, Transform t)
	{
		ResourceCollectUI inst = WorldView.current.CreateTrackingUI<ResourceCollectUI>("entities/ui/ResourceCollectUI", t, gather.parentEntity.template.tileWidth, VisualisationLayer.Default);
		inst.SetResourceProduction(gather);
		// Presses on this UI reach the tracked structure itself.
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
			for (int i = 0; i < BgSprites.Count; ++i)
			{
				UISprite sprite = BgSprites[i];
				UIUtils.SetActiveIfExists(sprite, !hide);
			}
		}
		
		// Deactivating the root stops Update. Showing it again runs OnEnable, which zeroes the
		// delay for an immediate refresh.
		gameObject.SetActive(!hide);
	}
}
