/*
 * Shows the carpenter hut dialog. It fills a fixed list of slot symbols from the player profile,
 * and each frame it polls the profile's carpenter slot counts so it can rebuild when they change.
 * AddToRootUI creates the panel, populates it and stores three optional callbacks. Update
 * refreshes once the hut structure is neither under construction nor upgrading. If a free slot
 * then exists, it fires successCallback and closes. Any close that is not a success fires
 * cancelCallback before the panel's GameObject is destroyed.
 */
using System;
using System.Collections.Generic;
using Object = UnityEngine.Object;


public class CarpenterPanel : GameUiPanel {
    public DialogPaneSymbol dialog;
    public SimpleButtonSymbol okButton;
    public List<CarpenterItemSymbol> items;
    /// <summary>
    /// Caches GetNumCarpenterSlotsUsed and GetNumCarpenterSlots from the last Populate. Update
    /// compares against these to detect a change.
    /// </summary>
    int prevFree;
    int prevTotal;

    public Action breakCallback;
    public Action successCallback;
    public Action cancelCallback;

    /// <summary>
    /// Populate runs before the callbacks are assigned. It does not read them, and Update only runs
    /// on a later frame, so the order is harmless.
    /// </summary>
    public static CarpenterPanel AddToRootUI(Action breakCallback = null, Action successCallback = null, Action cancelCallback = null) {
        var go = RootUI.AddPanelToTopOfRoot("UI/CarpenterDialog").gameObject;
        var cp = go.GetComponent<CarpenterPanel>();
        cp.Populate();
        cp.breakCallback = breakCallback;
        cp.successCallback = successCallback;
        cp.cancelCallback = cancelCallback;
        return cp;
    }

    void Awake() {
    }

    void Update() {
        // The cache is only reset inside Populate. While the hut is still building or upgrading,
        // this comparison keeps succeeding every frame until the structure settles and Refresh
        // runs.
        if(prevFree != GameManager.instance.profile.GetNumCarpenterSlotsUsed() ||
        prevTotal != GameManager.instance.profile.GetNumCarpenterSlots() ) {
            var p = GameManager.instance.profile;
            var tileEntity = p.GetCarpenterHut() as TileEntity;
            var building = tileEntity.FindComponentType<StructureTileEntityComponent>();
            // check if something is build, if so refresh
            if(building != null && !building.isBeingConstructed && !building.IsUpgrading) {
                Refresh();

                // if there is a new constructoin going => success
                if((p.GetNumCarpenterSlots() - p.GetNumCarpenterSlotsUsed()) > 0 && successCallback != null) {
                    successCallback();
                    close(true);
                }
            }
        }
    }


    void Populate() {
        var p = GameManager.instance.profile;
        var tileEntity = p.GetCarpenterHut() as TileEntity;
        int slotsTotal = p.GetNumCarpenterSlots();

        prevFree = p.GetNumCarpenterSlotsUsed();
        prevTotal = slotsTotal;

        List<TileEntity> stillBuilding = p.FindAllEntitiesUnderConstruction();
        bool anAvailableSit = false; // this means we have to show an unlock option
        bool aBuildableHouse = false;

        // Slot assignment, for example with 4 items, 1 entity under construction, 2 total slots
        // and a next hut level: item 0 shows the building, item 1 gets SetContent(null, true),
        // item 2 gets SetContent(null, false), item 3 is locked. Only the first slot past
        // slotsTotal can take the buildable option, because aBuildableHouse latches.
        for(int i = 0; i < items.Count; ++i) {
            var symbol = items[i];
            symbol.gameObject.SetActive(true);

            if(i < stillBuilding.Count) {
                // populate sit with building
                var tbe = stillBuilding[i];
                symbol.SetContent(tbe as TileEntity, false);
            } else {
                var next = tileEntity.FindNextLevelTemplate() as BuildingTemplate;

                if(!anAvailableSit && i < slotsTotal) {
                    symbol.SetContent(null, true);
                } else if(!aBuildableHouse && next != null) {
                    aBuildableHouse = true;
                    symbol.SetContent(null, false);
                } else {
                    symbol.SetLocked();
                }
            }

            // general close button, doesnt look nice over all stuff
            symbol.closeCallback = CloseClicked;
        }

        dialog.TitleBar.text = Lang.GetString("CPHeader");
        okButton.SetText(Lang.GetString("CPButton"));
    }

    public void Refresh() {
        Populate();
    }


    public void Close() {
        close(false);
    }

    public void CloseClicked() {
        close(false);
    }

    void close(bool success) {
        // Unity's overloaded bool check skips the body on a component that has already been
        // destroyed.
        if(this) {
            if(!success && cancelCallback != null) {
                cancelCallback();
            }
            Destroy(gameObject);
    
        }
    }
}
