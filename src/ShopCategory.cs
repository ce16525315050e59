/*
 * Shows one shop category button with its label, image and a count badge, and forwards clicks to a
 * target object. It also marks the button when the current trigger highlight names a level-1
 * building of this category. The count is computed once in Start and shown blank when it is zero.
 */
using System.ComponentModel;
using UnityEngine;

public class ShopCategory : SymbolDefinition
{
    public SimpleLabelSymbol InternalRooster;
    public SimpleButtonSymbol InternalButton;
    public UIImageWithPathSymbol InternalImage;
    public string Category;
    public string ImagePath;
    public GameObject OnClickCallbackTarget;

    private string prevHighlight = null;

    // Use this for initialization
    private void Start()
    {
        InternalButton.OnClick += InternalButtonOnOnClick;
        OnSymbolUpdated();

        var rooster = GetRoosterCount();
        InternalRooster.SetText(rooster > 0 ? rooster.ToString() : string.Empty);
    }

    /// <summary>
    /// Work runs only when the highlight key differs from the last value seen, so the lookup and
    /// the message happen once per change. An empty or null key does nothing.
    /// </summary>
    public void Update()
    {
        string highlight = GameManager.instance.Triggers.CurrentHighlightKey;    
        if (prevHighlight != highlight)
        {
            prevHighlight = highlight;   
            if (!string.IsNullOrEmpty(highlight))
            {        
                var list = GameManager.instance.gameConfig.FindAllBuildingTemplesWithLevel(1, Category);
                var matchingItem = list.Find((BuildingTemplate b) => { return b.type == highlight; });
                if (matchingItem != null)
                {
                    // ButtonPathSymbol is added only if missing, before the highlight message is
                    // sent; the message does not require a receiver.
                    if (InternalButton.GetComponent<ButtonPathSymbol>() == null)
                    {
                        InternalButton.gameObject.AddComponent<ButtonPathSymbol>();
                    }
                    InternalButton.SendMessage("OnTriggerHighlight", SendMessageOptions.DontRequireReceiver);
                }
            }
        }
    }

    private void InternalButtonOnOnClick()
    {
        if (OnClickCallbackTarget)
        {
            // The target receives OnShopCategoryClicked with this category as its argument.
            // Without a target, the click has no effect.
            OnClickCallbackTarget.SendMessage("OnShopCategoryClicked", this);
        }
    }

    public void OnSymbolUpdated()
    {
        InternalButton.SetText(Category);
        InternalImage.SetPath(ImagePath);
    }

    /// <summary>
    /// Counts the level-1 templates of the category the player could build more of. A template
    /// counts when the purchase check passes or fails only on cost, and the owned count is below
    /// the cap for the command center level. Example: with cap 3, owning 2 and lacking resources
    /// counts; owning 3 does not. A null check result is not counted.
    /// </summary>
    private int GetRoosterCount()
    {
        if (Category == "catDeco" || Category == "catBlack") return 0; // these categories are empty
        var buildingTemplates = GameManager.instance.gameConfig.FindAllBuildingTemplesWithLevel(1, Category, true);
        var profile = GameManager.instance.profile;
        var roosterCount = 0;
        foreach (var building in buildingTemplates)
        {
            int currentCount = profile.FindEntitiesCountOfType(building.type);
            var commandCenterLevel = profile.GetCommandCenterLevel();
            var cap = GameManager.instance.gameConfig.GetCapOfTemplateTypeByComamndCenterLevel(building.type,
                commandCenterLevel);
            var requirement = RequirementChecker.CanBuyBuilding(profile, building);
            if (requirement != null)
            {
                if (requirement.success || requirement.reason.IsCostRelated())
                {
                    if (currentCount < cap)
                    {
                        roosterCount++;
                    }
                }
            }
        }

        return roosterCount;
    }
}
