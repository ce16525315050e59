/*
 * Shows a panel where the player donates troops to one clan troop request. SetRequestDonationFeed
 * builds one donatable item for each owned non-spell troop with a known template. Each frame,
 * Update redraws the request's count label, its progress bar and the fixed donated slots. Once the
 * request cannot take even one more unit from the viewer, Update starts a short countdown and then
 * closes the panel. Update reads requestItem without a null check, so SetRequestDonationFeed has
 * to run before the first frame. Start builds the donated slots once, and OnPreShow re-binds the
 * existing donatable items to the stored request.
 */
using UnityEngine;
using System.Collections.Generic;

public class DonateTroopsPanel : GameUiPanel {
    
    /// <summary>
    /// Seconds the panel stays open after the request becomes full, counted down in Update with
    /// Time.deltaTime.
    /// </summary>
    private const float AUTO_CLOSE_DELAY = 0.7f;
    private GameConfig gameConfig;
    
    public UILabel totalCountLabel;
    public UISlider donationProgressBar;
    public GameObject table;
    public UIDraggablePanel draggable;
    public List<GameObject> DonatedSlotHolders;
    public List<DonateTroopsItem> donatedSlots;
    
    public List<DonateTroopsItem> donatableTroops;
    
    public System.Action onClosed;
    
    private UIGrid grid;
    
    public GameObject DonateTroopPrefab;
    
    private FeedTroopRequestItem requestItem;
    
    /// <summary>
    /// Remaining seconds before the automatic close. A value of zero or less means no close is
    /// pending.
    /// </summary>
    private float closeDelay;
    
    void Awake () {
        gameConfig = GameManager.instance.gameConfig;
        donatableTroops = new List<DonateTroopsItem>();
    }
    
    // Use this for initialization
    void Start () {
        // Creates one prefab instance under each holder, in holder order. Update fills these slots
        // by index, so slot i shows the viewer's i-th donation.
        donatedSlots = new List<DonateTroopsItem>();
        foreach (GameObject holder in DonatedSlotHolders) {
            GameObject donatedSlotPrefab = NGUITools.AddChild(holder, DonateTroopPrefab);
            DonateTroopsItem dti = donatedSlotPrefab.GetComponent<DonateTroopsItem>();
            donatedSlots.Add(dti);
        }
    }

    void OnPreShow() {
        if (donatableTroops != null) {
            foreach (DonateTroopsItem item in donatableTroops) {
                if (item != null) {
                    // Re-applies each item's own troop type together with the current request, so
                    // the items reflect the latest request state each time the panel is shown.
                    item.SetTroopType(item.template.type, requestItem);
                }
            }
        }
    }
    
    public void SetRequestDonationFeed(FeedTroopRequestItem requestItem) {
        grid = table.GetComponent<UIGrid>();
        this.requestItem = requestItem;
        UserProfile profile = GameManager.instance.profile;
        // Rebuilds the list in the order returned by GetSortedOwnedTroops, so the grid order
        // follows the profile's sorting.
        donatableTroops.Clear();
        foreach (OwnedTroop ot in profile.GetSortedOwnedTroops()) {
            string troopType = ot.GetTroopType();
            TroopTemplate template = gameConfig.FindTroopByTypeAndLevel(troopType, ot.GetLevel());
            // A troop is skipped when no template exists for its type and level, when none are
            // owned, or when its template is a spell or fake spell.
            if (template != null && ot.GetCount() > 0 && !TroopTemplate.IsSpellOrFakeSpell(template)) {
                DonateTroopsItem item = AddTroopType(troopType);
                donatableTroops.Add(item);
            } 
        }
        // Repositioning runs once, after every child has been added, so the grid lays out all new
        // items. ResetPosition then scrolls the panel back to its start.
        grid.Reposition();
        draggable.ResetPosition();     
    }
    
    private DonateTroopsItem AddTroopType(string trooptype) {
        GameObject item = NGUITools.AddChild (table, DonateTroopPrefab);
        DonateTroopsItem dti = item.GetComponent<DonateTroopsItem>();
        dti.SetTroopType(trooptype, requestItem);
        return dti;
    }
    
    // Update is called once per frame
    void Update () {
        // Counts the armed delay down. The method returns right after Close because Close destroys
        // this object.
        if (closeDelay > 0) {
            closeDelay -= UnityEngine.Time.deltaTime;
            if (closeDelay <= 0) {
                Close();
                return;
            }
        }
        
        string viewingClideId = GameManager.instance.profile.clide;
        int totalSize = requestItem.TotalDonationsSize;
        int maxCap = requestItem.cap;
        if(totalCountLabel) {
            totalCountLabel.text = Lang.GetString(
                "DonateTroopPlayerSpace",
                new Dictionary<string, string> {
                    { "max", maxCap.ToString() },
                    { "count", totalSize.ToString() },
                    { "playername", requestItem.Requester}
                });
        }
        // For example, 15 donated against a cap of 20 gives 0.75. With a cap of 0, float division
        // yields Infinity or NaN instead of throwing.
        float progress = (float)totalSize / (float)maxCap;
        if(donationProgressBar) {
            donationProgressBar.sliderValue = progress;
        }
        List<TroopDonation> donatedTroops = requestItem.FindDonatedTroopsFromClide(viewingClideId);
        for (int i=0; i < donatedSlots.Count; i++) {
            DonateTroopsItem item = donatedSlots[i];
            // Slots past the viewer's donation count are cleared with nulls. Donations beyond the
            // number of slots are not shown.
            TroopDonation t = (i < donatedTroops.Count) ? donatedTroops[i] : null;
            if (t != null) {
                item.SetDonatedSlot(t.troopID, t.variationID);
            }
            else {
                item.SetDonatedSlot(null, null);
            }
            item.IsDonated = true;
        }
        //check if its full
        if (closeDelay <= 0 && !requestItem.CanAddUnitSize(1, GameManager.instance.profile.clide)) {
            closeDelay = AUTO_CLOSE_DELAY;
        }
    }
    
    private void Close() {
        if (onClosed != null) {
            onClosed();
        }
        Destroy(gameObject);
    }
}
