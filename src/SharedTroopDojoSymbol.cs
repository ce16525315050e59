/*
 * Shows a production building's training state as a small symbol. SetProduction supplies the
 * production component, and hides the whole symbol when there is none or its structure is being
 * built or upgraded. A coroutine that restarts itself on enable polls every 250 ms and switches
 * between idle and training holders. It loads the troop's sprite when the produced type changes
 * and fills the fill sprite by elapsed time. Clicking opens the troop panel for the same
 * component.
 */
using System.Collections;
using UnityEngine;

public class SharedTroopDojoSymbol : SymbolDefinition {
    public GameObject HolderIdle;
    public GameObject HolderTraining;
	public GameObject HolderLocked;
	public ScaleToFitUISprite SpriteFill;
	public ScaleToFitUISprite SpriteBG;
	/// <summary>
	/// Cached in Awake from SpriteFill; stays null when SpriteFill is unassigned, and fill updates
	/// are then skipped.
	/// </summary>
	private UISprite fillSprite;

    protected TroopProductionComponent productionComponent;
    /// <summary>
    /// Id of the troop whose sprites are loaded; cleared when idle, so the next production reloads
    /// them even if it is the same type.
    /// </summary>
    private string currentTroopType;

	public void Awake()
	{
		if (SpriteFill)
		{
			fillSprite = SpriteFill.GetComponent<UISprite>();
		}
	}

    /// <summary>
    /// Each enable starts a fresh polling chain; a chain stops rescheduling itself once the object
    /// is inactive.
    /// </summary>
    public void OnEnable() {
        StartCoroutine(Loop());
    }

    /// <summary>
    /// The null check short-circuits, so the structure state is only read when a component exists.
    /// </summary>
    public void SetProduction(TroopProductionComponent productionComponent) {
        this.productionComponent = productionComponent;
        if (productionComponent == null || 
            productionComponent.parent.StructureComponent.isBeingConstructed ||
            productionComponent.parent.StructureComponent.IsUpgrading) {
            UIUtils.SetActiveIfExists(gameObject, false);
        } else {
			UIUtils.SetActiveIfExists(HolderLocked, false);
        }
    }

    /// <summary>
    /// Does one update per call, then waits and starts a new coroutine rather than looping inside
    /// this one; with no component it only keeps polling.
    /// </summary>
    public IEnumerator Loop() {
        if (productionComponent != null) {
            if (productionComponent.IsProducing()) {
                string troopType = productionComponent.currentProduction.GetId();
                // Holders and sprites are swapped only on a type change, so sprite paths aren't
                // reloaded every 250 ms.
                if (currentTroopType != troopType) {
                    UIUtils.SetActiveIfExists(HolderTraining, true);
                    UIUtils.SetActiveIfExists(HolderIdle, false);
					UIUtils.SetActiveIfExists(SpriteFill, true);
					UIUtils.SetActiveIfExists(SpriteBG, true);

                    currentTroopType = troopType;
                    int lvl = GameManager.instance.profile.GetTroopTypeUpgradeLevel(troopType);
                    TroopTemplate troop = GameManager.instance.gameConfig.FindTroopByTypeAndLevel(troopType, lvl);
                    // With no template for the type and level, the holders still switch but the
                    // sprites keep their previous image.
                    if (troop != null) {
						if (SpriteFill)
						{
							SpriteFill.ChangeSpriteUsingPath(troop.uiImageSmall);
						}

						if (SpriteBG)
						{
							SpriteBG.ChangeSpriteUsingPath(troop.uiImageSmall);
						}
                    }
                }

                int secondsRemaining = productionComponent.GetSecondsRemaining();
                int totalSeconds = productionComponent.currentProduction.ProductionTimeSeconds;

                if (fillSprite)
                {
                    // Elapsed fraction: 30 of 120 seconds remaining gives 1 - 0.25 = 0.75 filled.
                    fillSprite.fillAmount = 1 - (float)secondsRemaining / (float)totalSeconds;
                }
            } else {
                currentTroopType = null;
				UIUtils.SetActiveIfExists(SpriteFill, false);
				UIUtils.SetActiveIfExists(SpriteBG, false);
				UIUtils.SetActiveIfExists(HolderTraining, false);
                UIUtils.SetActiveIfExists(HolderIdle, true);
            }
        }

        // load data every 250 milliseconds
        yield return new WaitForSeconds(.25f);
        // The gameObject check is false once the object is destroyed, which ends the chain as
        // well.
        if (gameObject && gameObject.activeSelf) {
            StartCoroutine(Loop());
        }
    }

    public void OnClick() {
        TroopPanel.CreateAndAddToUI(productionComponent);
    }
}
