/*
 * Card for a troop-producing building. With no dojo it shows a locked panel whose button opens the
 * shop. With a dojo it shows the troop in production, its remaining seconds, the queue size and
 * the building level, refreshed every frame by Update through PopulateDojoInfo. The title and
 * portrait are rebuilt only when the produced template changes; the timer, count and level are
 * rewritten every frame. Both buttons open a panel and then call the close callback.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.panda.proto;

public class DojoItemSymbol : SymbolDefinition {

    public GameObject lockedPanel;
    public GameObject unlockedPanel;
    public SimpleButtonSymbol lockedButton;
    public UILabel lockedTitle;
    public UILabel lockedDetail;
    public UISprite lockedSprite;

    public SimpleButtonSymbol button;
    public UILabel title;
    public UILabel detail;
    public UILabel level;
    public ScaleToFitUISprite portrait;
    public UILabel troopTime;
    public UILabel troopEllipsis;

    private TroopProductionComponent dojo;
    /// <summary>
    /// The template last shown, used to notice when production moves to another troop.
    /// </summary>
    private TroopTemplate lastTemplate;

    public System.Action close;

    void Start() {

    }

    void Update() {

        if (this.dojo != null) {
            // Runs every frame while a dojo is set; the locked state does no per-frame work.
            PopulateDojoInfo(false);
        }

    }

    public void SetDojo(TroopProductionComponent newDojo) {

        this.dojo = newDojo;

        lockedPanel.SetActive(dojo == null);
        unlockedPanel.SetActive(dojo != null);

        if (dojo != null) {
            
            this.PopulateDojoInfo(true);

        } else {

            this.PopulateLockedInfo();

        }
    }

    public void PopulateLockedInfo() {
        this.lockedTitle.text = Lang.GetString("THDojoLockedTitle");
        this.lockedDetail.text = Lang.GetString("THDojoLockedDetail");
        this.lockedButton.SetText(Lang.GetString("THDojoLockedButton"));
    }

    public void PopulateDojoInfo(bool firstTime) {

        TroopTemplate template = this.dojo.GetTemplateForCurrentProduction();

        // Set up new template
        if (template != lastTemplate || firstTime) {
            
            this.lastTemplate = template;

            if (template != null) {
                title.text = template.GetLocalName();
                portrait.gameObject.SetActive(true);
                portrait.ChangeSpriteUsingPath(template.uiImageSmall);
                troopEllipsis.gameObject.SetActive(false);

            } else {

                this.title.text = Lang.GetString("THNoTroopQueued");
                this.portrait.gameObject.SetActive(false);
                this.troopEllipsis.gameObject.SetActive(true);
            }
        }

        // Update timer
        if (template != null) {
            // A negative remainder shows "-"; zero still shows "0".
            if (this.dojo.GetSecondsRemaining() >= 0) {
                this.troopTime.text = "" + this.dojo.GetSecondsRemaining();
            } else {
                this.troopTime.text = "-";
            }

        } else {
            // With nothing queued the timer is blank and the ellipsis is shown instead of the
            // portrait.
            this.troopTime.text = "";
        }

        this.detail.text = Lang.GetString("THNumTroopsInProgress", new Dictionary<string, string> { { "quantity", "" + this.dojo.GetQueueQuantity()} });

        this.level.text = "" + this.dojo.parent.template.level;
        this.button.SetText(Lang.GetString("THDojoButtonText"));
    }

    public void LockedButtonClicked() {
        ShopPanel.CreateAndAddToUI(ShopLocation.CreateForCategorySelect());
        // The close callback runs after the shop opens, so the host can dismiss itself.
        this.PostClick();
    }

    public void ButtonClicked() {
        // Reached from the unlocked panel's button, so a dojo is set.
        TroopPanel.CreateAndAddToUI(this.dojo);
        this.PostClick();
    }

    public void PostClick() {
        if (this.close != null) {
            this.close();
        }
    }
}
