/*
 * Displays a building template's name, level and portrait, looked up by id in the game config's
 * building table. Setting the building property stores only the id and redraws at once.
 * OnSymbolUpdated shows the linked widgets when the lookup succeeds, or hides every linked one
 * when it fails. The portrait is drawn from the template unless imagePath is non-empty, in which
 * case that path is used instead.
 */
using UnityEngine;
using com.torvinex.panda.proto;

public class BuildingLevelSymbol : SymbolDefinition
{
    #region GUI Links
    public SimpleLabelSymbol levelSymbol;
    public UILabel nameLabel;
    public ItemPortraitSymbol Portrait;
    #endregion

    #region Inspector fields for Non-Artist config
    /// <summary>
    /// Default id used until the inspector or the building setter changes it; an id not found in
    /// buildingConfig makes the symbol hide its widgets.
    /// </summary>
    public string buildingId = "DEF_wall_1"; // the sample shows the fenceing at level 1
    public string imagePath;
    #endregion

    #region Exposed Accessors
    /// <summary>
    /// Recomputed on every read: TryGetValue leaves template null for an unknown key, and a null id
    /// skips the lookup, so callers get null rather than an exception.
    /// </summary>
    public BuildingTemplate building
    {
        get
        {
            BuildingTemplate template = null;
            if (buildingId != null)
            {
                GameManager.instance.gameConfig.buildingConfig.TryGetValue(buildingId, out template);
            }
            return template;
        }
        set
        {
            // Only the id is kept, so a template that is not in buildingConfig reads back as null
            // and the widgets are hidden.
            buildingId = value != null ? value.id : null;
            OnSymbolUpdated();
        }
    }
    #endregion

    #region Public Functions
    public void OnSymbolUpdated()
    {
        BuildingTemplate setBuilding = building;
        if (setBuilding != null)
        {
            if (nameLabel)
            {
                nameLabel.gameObject.SetActive(true);
                nameLabel.text = building.GetLocalName();
            }
            if (levelSymbol)
            {
                levelSymbol.gameObject.SetActive(true);
                // The level is shown as plain digits, e.g. level 3 becomes "3".
                levelSymbol.SetText("" + building.level);
            }
            if (Portrait)
            {
                Portrait.gameObject.SetActive(true);

                //we can set the portrait either via a buildingTemplate (which will figure out of if needs to show the Free version or not) or via image path to a new picture
                if (string.IsNullOrEmpty(imagePath))
                {
                    Portrait.SetTemplate(setBuilding);
                }
                else
                {
                    Portrait.DrawUIImagePath(imagePath);
                }
            }
        }
        else
        {
            if (nameLabel)
            {
                nameLabel.gameObject.SetActive(false);
            }
            if (levelSymbol)
            {
                levelSymbol.gameObject.SetActive(false);
            }
            if (Portrait)
            {
                Portrait.gameObject.SetActive(false);
            }
        }
    }
    #endregion
}
