/*
 * Fills a bundle tile from a bonus bundle template. A named building template comes first; failing
 * that, the first template of an upgrade building type is used. After those it tries a positive
 * resource amount, and otherwise the tile is blanked. Building bundles show a duration in days, or
 * a plus-one-level text for upgrades. The public diamond and gas helpers fill the same labels from
 * an amount and a sprite path.
 */
using UnityEngine;
using System.Collections.Generic;

public class BonusBundleItem : GameUiPanel 
{
    public UILabel TitleLabel;
    public UIImageWithPathSymbol ImageSymbol;
    public UIImageWithPathSymbol DiamondSymbol;
    public UILabel TimeLabel;

    void Start () 
    {
    
    }
    
    public void Populate(com.torvinex.panda.proto.BonusBundleTemplate item)
    {
        if (item != null)
        {
            BuildingTemplate template = null;

            bool isUpgrade = false;
            // buildingTemplate takes precedence; upgradeBuildingType is read only when
            // buildingTemplate is null or empty.
            if (!string.IsNullOrEmpty(item.buildingTemplate))
            {
                template = GameManager.instance.gameConfig.getBuildingTemplate(item.buildingTemplate);
            }
            else if (!string.IsNullOrEmpty(item.upgradeBuildingType))
            {
                // The first template listed for the type stands in for the upgrade; an empty or
                // non-list entry leaves the template null.
                List<BuildingTemplate> list = GameManager.instance.gameConfig.buildingConfigByType[item.upgradeBuildingType] as List<BuildingTemplate>;

                if (list != null && list.Count > 0)
                {
                    template = list[0];
                    isUpgrade = true;
                }
            }

            if (template != null)
            {
                if (TitleLabel)
                {
                    TitleLabel.text = template.GetLocalName();
                }

                if (TimeLabel)
                {
                    if (!isUpgrade)
                        TimeLabel.text = Lang.GetString("BundleTimeDays", new Dictionary<string, string>() { { "days", "" + item.timeDays } });
                    else
                        TimeLabel.text = Lang.GetString("PlusOneLevel");
                }

                if (ImageSymbol)
                {
                    ImageSymbol.SetStructureTemplate(template, null, 0);
                }
            }
            else if(item.resourceAmount > 0)
            {
                ResourceTypes type = ResourceTypesUtil.ResourceFromString(item.resourceType);
                PopulateWithResource(type, (int)item.resourceAmount);

            }
            else
            {
                // With neither building nor resource, the labels are emptied and the image is
                // hidden.
                TitleLabel.text = string.Empty;
                TimeLabel.text = string.Empty;
                ImageSymbol.gameObject.SetActive(false);
            }
        }
    }   


    /// <summary>
    /// The amount is formatted by Cost, and the resource image goes on DiamondSymbol; ImageSymbol
    /// is left as it was.
    /// </summary>
    private void PopulateWithResource(ResourceTypes res, int resourceAmount)
    {
        Cost myCost = new Cost(resourceAmount, res);
        UIUtils.SetLabel(TitleLabel, myCost.GetLocalString());
        UIUtils.SetLabel(TimeLabel, string.Empty);

        if (DiamondSymbol)
        {
            RewardImageUtils.PopulateImageForResourceType(DiamondSymbol, res);
        }
    }

    public void PopulateWithDiamonds(int currencyAmount, string shopSprite)
    {
        Cost myCost = new Cost(currencyAmount, ResourceTypes.Premium);

        UIUtils.SetLabel(TitleLabel, myCost.GetLocalString());
        UIUtils.SetLabel(TimeLabel, string.Empty);

        if (DiamondSymbol)
        {
            DiamondSymbol.SetPath(shopSprite);
        }
    }

    /// <summary>
    /// Uses ResourceTypes.Gas for the amount.
    /// </summary>
    public void PopulateWithOnyx(int currencyAmount, string shopSprite)
    {
        Cost myCost = new Cost(currencyAmount, ResourceTypes.Gas);

        UIUtils.SetLabel(TitleLabel, myCost.GetLocalString());
        UIUtils.SetLabel(TimeLabel, string.Empty);

        if (DiamondSymbol)
        {
            DiamondSymbol.SetPath( shopSprite);
        }
    }	
}
