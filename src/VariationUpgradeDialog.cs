/*
 * Displays a dialog describing an entity variation upgrade: its localized name, description,
 * upgrade time, special ability, images, star level, a stat progress bar and the upgrade cost on
 * the button. Create builds the prefab on top of the root UI, calls Populate, then stores the
 * continue callback. ContinueClicked destroys the dialog first and then invokes that callback if
 * one was set. OnFullyShown sets the navigation context to premium purchase, passing the
 * template's type.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using com.torvinex.panda.proto;
using System.Linq;


public class VariationUpgradeDialog : GameUiPanel
{   
	public UILabel NameLabel;
	public UILabel UpgradeTimeLabel;
	public UILabel DescLabel;
	public UILabel SpecialAbilityLabel;
	
	public StarLevelsSymbol Stars;
	public SimpleLabelSymbol Level;
	public UIImageWithPathSymbol Icon;
	public UIImageWithPathSymbol Image;

	public ProgressBarViewComp ProgressBar;
	
	public CurrencyButtonSymbol Button;
	
	private Action OnContinueClicked;
	
	private EntityTemplate template;

	public void Populate(EntityTemplate template,
						EntityVariationTemplateWrapper variation,
						List<EntityVariationTemplateWrapper> allVariations)
	{
		this.template = template;

		NameLabel.text = Lang.GetString(variation.name, null, true);
		
		DescLabel.text = Lang.GetString(variation.name + "_desc", null, true);
		
		UpgradeTimeLabel.text = DateUtils.CreateFriendlyTimeSpanString(variation.upgradeTimeSec);

		SpecialAbilityLabel.text = Lang.GetString(variation.specialAbility, null, true);
		
		if (Icon != null)
		{
			Icon.SetPath(variation.icon);
		}
		
		if (Image != null)
		{
			Image.SetPath(variation.image);
		}

		// The stars show the current level out of the level of the variation returned by
		// GameConfig.FindMaxVariation.
		EntityVariationTemplateWrapper maxVariation = GameConfig.FindMaxVariation(allVariations, variation);
		
		if (Stars != null)
		{
			Stars.Set(variation.level, maxVariation.level);
		}

		if (Level != null)
		{
			Level.SetText("" + variation.level);
		}
		
		
		EntityInfoDiffRange varentUpgradeDiff = InfoDisplayUtil.GetVarentUpgradeDiff(allVariations, template, variation);
		
		// Without a next value the progress bar is left unchanged; a missing current value counts
		// as 0.
		if(varentUpgradeDiff.Next != null)
		{
			float currentDiffVal = varentUpgradeDiff.Current != null ? varentUpgradeDiff.Current.Value : 0;
			EntityInfoItem nextStatInfoItem = varentUpgradeDiff.Next;
			float nextDiffVal = varentUpgradeDiff.Next.Value;
			float maxDiff = varentUpgradeDiff.Max.Value;

			// For stats where lower is better, current is the second argument to both bar calls,
			// with max and next as the first; otherwise max is the second argument, with current
			// and next as the first.
			if (varentUpgradeDiff.Current != null && varentUpgradeDiff.Current.LowerIsBetter)
			{
				ProgressBar.SetSecondaryValue(nextDiffVal, currentDiffVal);
				ProgressBar.SetValue(maxDiff, currentDiffVal);
			}
			else
			{
				ProgressBar.SetValue(currentDiffVal, maxDiff);
				ProgressBar.SetSecondaryValue(nextDiffVal, maxDiff);
			}

			ProgressBar.SetValueString(nextStatInfoItem.GetLocalisedValue(EntityInfoItem.GetLocalisedValueDiffString(currentDiffVal, nextDiffVal)));

			// Variations tagged abilityTextIsName replace the ability text set earlier with the
			// localized name of the next stat.
			if (variation != null && variation.tags.Contains("abilityTextIsName"))
			{
				SpecialAbilityLabel.text = Lang.GetString(nextStatInfoItem.Name, null, true);
			}
		}

		Button.SetCost(GameConfigHelper.GetCostForVariation(variation));
	}

	public void OnFullyShown()
	{
		GameManager.instance.navigation.SetContext(StateContext.PremiumPurchase, template != null ? template.type : null);
	}
	
	public void ContinueClicked()
	{
		Close();
		
		if (OnContinueClicked != null)
		{
			OnContinueClicked();
		}
	}
	
	public void Close()
	{
		// Unity's object truth check skips Destroy if the component has already been destroyed.
		if (this)
		{
			Destroy(this.gameObject);	
		}
	}
	
	public static VariationUpgradeDialog Create(EntityTemplate template,
												EntityVariationTemplateWrapper variation,
												List<EntityVariationTemplateWrapper> allVariations,
												Action onContinue)
	{
		GameObject panelObj = RootUI.AddPanelToTopOfRoot("UI/VariationUpgradeDialog").gameObject;	
		VariationUpgradeDialog panelComp = panelObj.GetComponent<VariationUpgradeDialog>();
		panelComp.Populate(template, variation, allVariations);

		panelComp.OnContinueClicked = onContinue;
		
		return panelComp;
	}
}
