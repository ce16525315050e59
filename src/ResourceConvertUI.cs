/*
 * Shows a conversion building's status above its structure, driven by the
 * ConversionBuildingComponent and StructureTileEntityComponent passed to SetComponents.
 * CreateForStructure builds the tracking widget, passes in both components (which also sets the
 * icon from the claim cost's resource) and routes presses to the structure's GameObject. Update
 * refreshes the widget at most once per UpdateFreq seconds. Each refresh picks one of four looks:
 * everything hidden while under construction, a countdown label while converting, the icon when
 * ready to collect, or a "not converting" label otherwise.
 */
using System.Collections.Generic;
using UnityEngine;

public class ResourceConvertUI : MonoBehaviour
{
	public GameObject SpriteContainer;
	public GameObject LabelContainer;
	public UISprite Icon;
	public UILabel TextLabel;
	/// <summary>
	/// Seconds between content refreshes.
	/// </summary>
	const float UpdateFreq = 1f;
	private float updateDelay = 0;
	private ConversionBuildingComponent convertComponent;
	private StructureTileEntityComponent structureComponent;
	private GameObject buttonPressReceiver;

	void Start()
	{
	}

	void OnPress(bool pressed)
	{
		if(buttonPressReceiver)
		{
			// DontRequireReceiver lets the press pass silently when the structure's object has no
			// OnUIPress handler.
			buttonPressReceiver.SendMessage("OnUIPress", pressed, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	public void OnEnable()
	{
		// A zero delay makes the first Update after enabling refresh at once instead of showing
		// stale text for up to a second.
		updateDelay = 0;
	}
	
	public void Update()
	{
		// Counts the delay down across frames. Once it reaches zero or below, it is reset to one
		// second and a refresh runs, so at 60 fps about 60 frames pass between refreshes.
		if (updateDelay > 0)
		{
			updateDelay -= Time.deltaTime;
			return;
		}
		updateDelay = UpdateFreq;
		
		// Until SetComponents has run there is nothing to display.
		if (convertComponent == null)
			return;

		UpdateContents();
	}
	
	private void UpdateContents()
	{
		if (gameObject == null || !gameObject.activeSelf)
			return;
		// Construction state is checked first, so the conversion state is ignored until the
		// building is finished.
		if(convertComponent.GetParent() != null && convertComponent.GetParent().GetState() == TileEntityStateType.TileEntityState_Underconstruction)
		{
			if(SpriteContainer != null)
				SpriteContainer.SetActive(false);
			if(LabelContainer != null)
				LabelContainer.SetActive(false);
		}
		else
		{		
			ConversionState state = convertComponent.GetConversionState();
			if (state == ConversionState.conversionInProgress)
			{
                if (SpriteContainer != null)
                    SpriteContainer.SetActive(false);
                if (LabelContainer != null)
                    LabelContainer.SetActive(true);

				int timeRemaining = convertComponent.GetSecondsRemaining();
				if (TextLabel != null)
				{
					TextLabel.text = Lang.GetString("ConvTimeRemaining", new Dictionary<string, string>() 
					{	{"time", DateUtils.CreateFriendlyTimeSpanString(timeRemaining)} });
				}
			}
			else if (state == ConversionState.readyToCollect)
			{
                if (SpriteContainer != null)
                    SpriteContainer.SetActive(true);
                if (LabelContainer != null)
                    LabelContainer.SetActive(false);
			}
			else if (state == ConversionState.notConverting)
			{
                // The label only appears when the structure has no destroy timer, or when that
                // timer outlasts a full conversion. For example, 300 seconds left to destroy
                // against a 600-second conversion hides it.
                bool hasTimeToDestroy = !structureComponent.HasDestroyTime || 
                                        structureComponent.GetTimeRemainingToDestroy() > convertComponent.GetTimeToConvert();
                if (SpriteContainer != null)
                    SpriteContainer.SetActive(false);
                if (LabelContainer != null)
                    LabelContainer.SetActive(hasTimeToDestroy);
                if (TextLabel != null)
                    TextLabel.text = Lang.GetString("ConvNotConverting");
			}
		}
	}

	public void SetComponents(ConversionBuildingComponent comp, StructureTileEntityComponent structureComp)
	{
		this.convertComponent = comp;
		this.structureComponent = structureComp;
		// Without a claim amount the Icon keeps whatever sprite the prefab had.
		Cost claimAmount = convertComponent.GetClaimAmount();
		if (claimAmount != null)
		{
			string iconName = ResourceTypesUtil.GetIconName(claimAmount.resource);	
			if (Icon)
			{
				Icon.spriteName = iconName;
			}
		}
	}

	public static ResourceConvertUI CreateForStructure(ConversionBuildingComponent comp, StructureTileEntityComponent structureComp, Transform t)
	{
		// comp must already have a parent, because its template's tileWidth is read here.
		ResourceConvertUI convertUi = WorldView.current.CreateTrackingUI<ResourceConvertUI>("entities/ui/ResourceConvertUI", 
			t, comp.GetParent().template.tileWidth);
		
		convertUi.SetComponents(comp, structureComp);
		convertUi.buttonPressReceiver = t.gameObject;
		return convertUi;
	}
}
