/*
 * Edits a clan flag's two layers. FilteringLayer 0 is the background (flag, flagColor) and 1 is
 * the icon (flagIcon, flagIconColor). The colour grid is built once in Start. Switching tabs
 * rebuilds the sprite grid for that layer and re-marks the selected colour. Clicks write straight
 * into the shared workingSettings.flagSetting passed to SetClan and redraw the preview. SetClan
 * must run before Start, because Start reads workingSettings through the grid builders. Edits are
 * ignored unless canChange is true.
 */
using UnityEngine;
using com.torvinex.panda.proto;

public class ClanSettingsFlag : MonoBehaviour {

    public ClanFlagSymbol FlagPreview;
    public UIGrid SpritesGrid;
    public UIDraggablePanel SpritesPanel;
    public UIGrid ColorsGrid;
    public UIDraggablePanel ColorsPanel;
    public GameObject ClanFlagSelectionItemPrefab;
    public GameObject ClanFlagColorSelectionItemPrefab;
    public UILabel SelectShapeLabel;
    public UILabel SelectColorLabel;
    public SimpleButtonSymbol TabBackground;
    public SimpleButtonSymbol TabIcon;

    /// <summary>
    /// Held by reference, so every selection mutates the caller's settings object in place.
    /// </summary>
    private AllianceSettings workingSettings;
    /// <summary>
    /// Remembers the highlighted grid item so the next selection can clear it without scanning the
    /// grid.
    /// </summary>
    private ClanFlagSelectionItem selectSpriteItem = null;
    private ClanFlagSelectionItem selectColorItem = null;
    /// <summary>
    /// Starts at 1, matching the icon tab that Start opens.
    /// </summary>
    private int FilteringLayer = 1;
    private bool canChange;

    void Start () {
        DrawColorsGrid();
        OnIconTabClicked();
    }

    public void SetClan(Clan clan, AllianceSettings workingSettings, bool isClanCreation) {
        this.workingSettings = workingSettings;
        // Flags can only be changed by the leader or during clan creation. Rest of the users can only view them.
        canChange = isClanCreation || GameManager.instance.profile.GetClanRole() == ClanRoleTO.LEADER;
        FlagPreview.DrawUsingSettings(workingSettings.flagSetting);
    }

    /// <summary>
    /// Returns null when editing is allowed, otherwise a localized message saying the leader is
    /// required.
    /// </summary>
    public string GetEditError() {
        return canChange ? null : Lang.GetString("CSLeaderRequired");
    }

    /// <summary>
    /// Only sprites whose layer equals FilteringLayer are listed. The one matching the current
    /// layer's stored id is pre-selected and remembered.
    /// </summary>
    private void DrawSpritesGrid() {
        ClearSpriteSelection();
        UIUtils.RemoveAllChildrenImmediately(SpritesGrid.gameObject);
        string selectedSprite = GetSpriteOfCurrentLayer();
        foreach (ClanFlagSprite sprite in GameManager.instance.gameConfig.clanFlagSprites) {
            if (sprite.layer == FilteringLayer) {
                bool isSelected = (sprite.id == selectedSprite);
                GameObject go = NGUITools.AddChild(SpritesGrid.gameObject, ClanFlagSelectionItemPrefab);
                ClanFlagSelectionItem item = go.GetComponent<ClanFlagSelectionItem>();
                item.SetFlagSprite(sprite, isSelected);
                item.OnClickCallback = OnSpriteClickCallback;
                if(isSelected) {
                    selectSpriteItem = item;
                }
            }
        }
        SpritesGrid.Reposition();
        SpritesGrid.repositionNow = true;
        SpritesPanel.ResetPosition();
    }

    private void DrawColorsGrid() {
        UIUtils.RemoveAllChildren(ColorsGrid.gameObject);
        foreach (ClanFlagColor clanFlagColor in GameManager.instance.gameConfig.clanFlagColors) {
            GameObject go = NGUITools.AddChild(ColorsGrid.gameObject, ClanFlagColorSelectionItemPrefab);
            ClanFlagSelectionItem item = go.GetComponent<ClanFlagSelectionItem>();
            item.SetFlagColor(clanFlagColor);
            item.OnClickCallback = OnColorClickCallback;
        }
        ColorsGrid.Reposition();        
        UpdateColorGridSelection();
    }

    /// <summary>
    /// Walks the existing colour items instead of rebuilding them. It highlights the one whose id
    /// matches the current layer's colour, or none if no id matches.
    /// </summary>
    private void UpdateColorGridSelection() {
        ClearColorSelection();
        string selectedColor = GetColorOfCurrentLayer();
        selectColorItem = null;
        foreach (Transform trans in ColorsGrid.gameObject.transform) {
            ClanFlagSelectionItem item = trans.GetComponent<ClanFlagSelectionItem>();
            if(item && item.FlagColor != null) {
                bool isSelected = item.FlagColor.id == selectedColor;
                item.SetSelected(isSelected);
                if(isSelected) {
                    selectColorItem = item;
                }
            }
        }
    }
    
    /// <summary>
    /// The clicked sprite's id goes to flag on the background tab and to flagIcon on the icon tab.
    /// </summary>
    private void OnSpriteClickCallback(ClanFlagSelectionItem item) {
        if(!canChange) {
            return;
        }
        ClearSpriteSelection();

        if(FilteringLayer == 0) {
            workingSettings.flagSetting.flag = item.FlagSprite.id;
        } else {
            workingSettings.flagSetting.flagIcon = item.FlagSprite.id;
        }
        selectSpriteItem = item;
        selectSpriteItem.SetSelected(true);
        FlagPreview.DrawUsingSettings(workingSettings.flagSetting);
    }

    /// <summary>
    /// The clicked colour id goes to flagColor or flagIconColor by the same layer rule as sprites.
    /// </summary>
    private void OnColorClickCallback(ClanFlagSelectionItem item) {
        if(!canChange) {
            return;
        }
        ClearColorSelection();

        if (FilteringLayer == 0) {
            workingSettings.flagSetting.flagColor = item.FlagColor.id;
        } else {
            workingSettings.flagSetting.flagIconColor = item.FlagColor.id;
        }
        selectColorItem = item;
        selectColorItem.SetSelected(true);
        FlagPreview.DrawUsingSettings(workingSettings.flagSetting);
    }

    private void ClearSpriteSelection() {
        if (selectSpriteItem != null) {
            selectSpriteItem.SetSelected(false);
            selectSpriteItem = null;
        }
    }

    private void ClearColorSelection() {
        if (selectColorItem != null) {
            selectColorItem.SetSelected(false);
            selectColorItem = null;
        }
    }

    private string GetSpriteOfCurrentLayer() {
        return FilteringLayer == 0 ? workingSettings.flagSetting.flag : workingSettings.flagSetting.flagIcon;
    }

    private string GetColorOfCurrentLayer() {
        return FilteringLayer == 0 ? workingSettings.flagSetting.flagColor : workingSettings.flagSetting.flagIconColor;
    }

    /// <summary>
    /// Sets the layer before redrawing, because both the sprite grid and the colour highlight read
    /// FilteringLayer.
    /// </summary>
    public void OnBackgroundTabClicked() {
        FilteringLayer = 0;
        UpdateTabState();
        DrawSpritesGrid();
        UpdateColorGridSelection();
        if(SelectShapeLabel) {
            SelectShapeLabel.text = Lang.GetString("SelectFlagBg");
        }
        if(SelectColorLabel) {
            SelectColorLabel.text = Lang.GetString("SelectFlagBgColor");
        }
    }

    public void OnIconTabClicked() {
        FilteringLayer = 1;
        UpdateTabState();
        DrawSpritesGrid();
        UpdateColorGridSelection();
        if (SelectShapeLabel) {
            SelectShapeLabel.text = Lang.GetString("SelectFlagEmblem");
        }
        if (SelectColorLabel) {
            SelectColorLabel.text = Lang.GetString("SelectFlagEmblemColor");
        }
    }

    /// <summary>
    /// The button for the active tab is disabled and the other one enabled. With layer 1 shown,
    /// only the background tab can be pressed.
    /// </summary>
    private void UpdateTabState() {
        TabBackground.SetEnabled(FilteringLayer == 1);
        TabIcon.SetEnabled(FilteringLayer == 0);
    }
}
