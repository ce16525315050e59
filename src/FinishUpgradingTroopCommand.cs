/*
 * Finishes a troop upgrade, where the product string names either a troop for a level upgrade or a
 * troop variation. executeAndPopulateAuditForRemote asks TroopProductionUtils which kind it is. It
 * fills a FINISH_UPGRADE_TROOP audit change with the matching upgrade type, and for a variation it
 * also applies the upgrade to the profile. afterExecute repeats the decision and, for a variation,
 * starts switching its first owner troop type to it.
 */
using com.torvinex.panda.proto;
using UnityEngine;

public class FinishUpgradingTroopCommand : AuditChangeCommand
{
	private string product;
	private int level;
	private int buildingId;

	public FinishUpgradingTroopCommand(string troopId, int level, int buildingId)
	{
		this.product = troopId;
		this.level = level;
		this.buildingId = buildingId;
	}

	/// <summary>
	/// This constructor leaves level at 0; the variation branch never reads it.
	/// </summary>
	public FinishUpgradingTroopCommand(string variationId, int buildingId)
	{
		this.product = variationId;
		this.buildingId = buildingId;
	}

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        TroopProductionUtils.ProductKind kind = TroopProductionUtils.DecideProductKind(product);
        switch (kind)
        {
            case TroopProductionUtils.ProductKind.Troop:
                FinishUpgradingTroopAuditChange audit = new FinishUpgradingTroopAuditChange();
                audit.newLevel = level;
                audit.targetRefType = product;
                audit.productionBuildingId = buildingId;
                audit.upgradeType = UpgradeType.LEVEL_UPGRADE;
                baseAuditChange.type = AuditChangeType.FINISH_UPGRADE_TROOP;
                baseAuditChange.finishUpgradeTroop = audit;
                break;
            case TroopProductionUtils.ProductKind.Variation:
				// Only the variation branch changes the profile before recording; the troop branch
				// records the change alone.
				GameManager.instance.profile.UpgradeTroopVariation(product);

                FinishUpgradingTroopAuditChange auditChange = new FinishUpgradingTroopAuditChange();
                auditChange.targetRefType = product;
                auditChange.productionBuildingId = buildingId;
                auditChange.upgradeType = UpgradeType.VARIATION_UPGRADE;
                baseAuditChange.type = AuditChangeType.FINISH_UPGRADE_TROOP;
                baseAuditChange.finishUpgradeTroop = auditChange;
                break;
            // An unrecognised product is only logged, and baseAuditChange is left as it was.
            default:
                Debug.Log("Cannot decide product type of '" + product + "'.");
                break;
        }
    }

    protected override void afterExecute()
    {
        base.afterExecute();
        
        // base.afterExecute has already run; the kind is decided again from the same product
        // string.
        TroopProductionUtils.ProductKind kind = TroopProductionUtils.DecideProductKind(product);
        switch (kind)
        {
            case TroopProductionUtils.ProductKind.Troop:
                break;
            case TroopProductionUtils.ProductKind.Variation:
                
                EntityVariationTemplateWrapper currentTroopVariation = GameManager.instance.profile.GetCurrentTroopVariationByType(product);
                // A variation that isn't found, or has no owner types, starts no switch; otherwise
                // its first owner type is switched to this variation.
                if (currentTroopVariation != null && currentTroopVariation.ownerTypes.Count > 0)
                {
                    GameManager.instance.profile.StartTroopVariationSwitch(currentTroopVariation.ownerTypes[0], currentTroopVariation.id);
                }
                
                break;
            default:
                break;
        }
    }
}
