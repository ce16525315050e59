/*
 * Shows a production building's state. While it produces, it shows a countdown label, a slider, a
 * fill sprite and the produced troop's icon; otherwise it shows a start-production prompt or
 * nothing. SetProduction stores the component, reads the building's type and smith type,
 * subscribes to production changes and lays out the holders once. OnProductionChanged only sets a
 * flag, and the next Update redoes the layout through ProcessProducedItem, then refreshes the
 * timer on every frame while producing. OnDestroy drops the subscription. Subclasses can override
 * the virtual checks to gate the display, the timer label and the prompt.
 */
using UnityEngine;
using System.Collections.Generic;

public class ProductionProgressUI : MonoBehaviour
{
	public UILabel Label;
	public UISlider Slider;
	public ScaleToFitUISprite Sprite;
	public ScaleToFitUISprite SpriteBG;
    public UISprite FillingSprite;
	public GameObject InProgressHolder;
	public GameObject NotInProgressHolder;
	
	protected ProductionComponent productionComponent;
	protected string type;
	protected string smithType;
	protected UserProfile profile;
	protected ProductionItem producedItem = null;
	/// <summary>
	/// Starts true, so the first Update lays out the holders even before any change event arrives.
	/// </summary>
	protected bool productionWasChanged = true;

	public virtual void SetProduction(ProductionComponent productionComponent)
	{
		profile = GameManager.instance.profile;
		this.productionComponent = productionComponent;
		type = productionComponent.parent.template.type;
		//more of a hack than a smithType
		smithType = (productionComponent.parent.template as BuildingTemplate).smithType;
		productionComponent.OnProductionChanged += OnProductionChanged;
		ProcessProducedItem();
	}


	public virtual void Update()
	{
		if (productionComponent != null)
		{
			// Layout work waits for Update, so the event handler itself only records the change.
			if (productionWasChanged)
			{
				ProcessProducedItem();
				producedItem = null;
				productionWasChanged = false;
			}

			bool updateDisplay = ShouldUpdateDisplay();
			if (updateDisplay && productionComponent != null && productionComponent.IsProducing())
			{
				int secondsRemaining = productionComponent.GetSecondsRemaining();
				if (Label)
				{
					Label.text = DateUtils.CreateFriendlyTimeSpanString(secondsRemaining);
				}

				if (Slider)
				{
					int totalSeconds = productionComponent.currentProduction.ProductionTimeSeconds;
					// The progress fraction with 30 of 120 seconds left is 1 - 30/120 = 0.75. The
					// fill sprite below gets the same value.
					Slider.sliderValue = 1 - ((float)secondsRemaining / (float) totalSeconds);
				}
                if (FillingSprite)
                {
                    int totalSeconds = productionComponent.currentProduction.ProductionTimeSeconds;
                    FillingSprite.fillAmount = 1 - ((float)secondsRemaining / (float)totalSeconds);
                }
			}
		}
	}

	protected virtual bool ShouldUpdateDisplay()
	{
		return true;
	}

	protected virtual bool ShouldShowTimerLabel()
	{
		return true;
	}
	
	public virtual void OnDestroy()
	{
		if (productionComponent != null)
		{
			productionComponent.OnProductionChanged -= OnProductionChanged;
		}
	}
	
	void OnProductionChanged(ProductionItem item)
	{
        // A destroyed Unity object compares as false, so an event arriving after destruction is
        // ignored.
        if (!this)
        {
            return;
        }
		productionWasChanged = true;
		producedItem = item;
	}

	//If no troops are unlocked nor available to research then
	//don't show tooltip
	protected virtual bool ShouldShowTooltipWhenNotProducing()
	{
		//check troops that are avaialbe to research
		List<TroopTemplate> templates = GameManager.instance.profile.FindAllAvailableOrResearchableTroops();
		// Returns true as soon as one troop of this building's smith type has a next template and
		// is unlocked. An empty list gives false.
		foreach(TroopTemplate template in templates)
		{
			TroopTemplate next = GameManager.instance.gameConfig.GetNextTroopTemplate(template);
			if(next !=null && RequirementChecker.HasUnlockedTroop(GameManager.instance.profile, template).success && template.smithType == smithType)
			{
				return true;
			}
		}
		return false;
	}

	protected virtual void ProcessProducedItem()
	{
		if (productionComponent.IsProducing())
		{
			UIUtils.SetActivateAllChildren(InProgressHolder, true);
			UIUtils.SetActivateAllChildren(NotInProgressHolder, false);
			UIUtils.SetActiveIfExists(Label, ShouldShowTimerLabel());
			if (Sprite)
			{
				string troopId = productionComponent.currentProduction.GetId();
				// The icon comes from the troop template at the player's current upgrade level for
				// the produced id. If no template matches, both sprites are hidden.
				int level = profile.GetTroopTypeUpgradeLevel(troopId);
				TroopTemplate troopTemplate = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(troopId, level);

				if (troopTemplate != null)
				{
					Sprite.ChangeSpriteUsingPath(troopTemplate.uiImageSmall);
					if (SpriteBG)
					{
						SpriteBG.ChangeSpriteUsingPath(troopTemplate.uiImageSmall);
					}
				}
				else
				{
					Sprite.gameObject.SetActive(false);
					if (SpriteBG)
					{
						SpriteBG.gameObject.SetActive(false);
					}
				}
			}
		}
		else
		{
			UIUtils.SetActivateAllChildren(InProgressHolder, false);
			// timer and "apply for forge"
			if(ShouldShowTooltipWhenNotProducing())
			{
				UIUtils.SetActivateAllChildren(NotInProgressHolder, true);
				UIUtils.SetActiveIfExists(Label, true);
				// The prompt's text key is the building type followed by "StartProd".
				Label.text = Lang.GetString(type + "StartProd");
			}
			else
			{
				// dont show tooltip
				UIUtils.SetActivateAllChildren(NotInProgressHolder, false);
				UIUtils.SetActiveIfExists(Label, false);	
			}
		}
	}
}
