/*
 * Spends premium currency to finish a building's construction or upgrade at once and records it as
 * an audit change. PayToSkipWithChecks is the UI path: it runs the requirement check, shows a
 * confirmation with the cost, then creates and executes the command. The command's execute
 * forwards to the base only while the entity is under construction.
 * executeAndPopulateAuditForRemote does the local work and snapshots the building before and after
 * for the server.
 */
using System;
using System.Collections.Generic;

public class PayToSkipBuildingCommand : AuditChangeCommand
{

    TileEntity entity;

    public PayToSkipBuildingCommand(TileEntity entity)
    {
        this.entity = entity;
    }

    public override void execute()
    {
        // In any other state, base.execute is skipped entirely.
        if (entity.State == TileEntityStateType.TileEntityState_Underconstruction)
        {
            base.execute();
        }
    }

    public override void executeAndPopulateAuditForRemote(global::com.torvinex.panda.proto.BaseAuditChange baseAuditChange)
    {        
        global::com.torvinex.panda.proto.PayToSkipBuildingUpgradeAuditChange payToSkip = new global::com.torvinex.panda.proto.PayToSkipBuildingUpgradeAuditChange();
        
        UserProfile profile = GameManager.instance.profile;
        StructureTileEntityComponent structure = entity.FindComponentType<StructureTileEntityComponent>();
        // Without a structure component, the method logs and returns, leaving baseAuditChange
        // without a type or payload.
        if (structure == null)
        {
            Logger.Error(ErrorCode.GAMELOGIC_ERROR, "Trying to pay to skip a non-building.");
            return;
        }
        // The before snapshot and the cost are both taken before FinishBuildOrUpgrade runs. So
        // premiumSpend, the analytics cost and the amount spent are the same figure.
        payToSkip.buildingBeforePay = entity.PopulateToTransferObject(new global::com.torvinex.panda.proto.BuildingTO());        
        int cost = structure.GetCostToSkipUpgrade();
        profile.SpendPremiumResourceAmount(cost);
        TileEntity skippedEntity = structure.FinishBuildOrUpgrade();

        // XP comes from comparing the template of the returned entity with the template of the
        // original entity.
        int xpGained = XPGainConversions.GetXPGainForBuilding(skippedEntity.template as BuildingTemplate, entity.template as BuildingTemplate);
        GameManager.instance.profile.Level.AddXP(xpGained);
        string eventName = "PayToSkipBuilding";
        Dictionary<string, object> eventParams = new Dictionary<string, object>();

        eventParams.Add("item_id", skippedEntity.template.id);
        eventParams.Add("currency", "premium");
        eventParams.Add("cost", cost);
        eventParams.Add("quantity", 1);
        eventParams.Add("purchase_category", "PayToSkipBuilding");

        Analytics.TrackEvent(eventName, eventParams);

        payToSkip.buildingAfterPay = skippedEntity.PopulateToTransferObject(new global::com.torvinex.panda.proto.BuildingTO());
        payToSkip.premiumSpend = cost;
        baseAuditChange.payToSkipBuilding = payToSkip;
        baseAuditChange.type = global::com.torvinex.panda.proto.AuditChangeType.PAY_TO_SKIP_BUILDING_UPGRADE;
        Achievements.TrackEvent("upgradeBuilding", skippedEntity.template.type, skippedEntity.template.level);

    }
	
	public static void PayToSkipWithChecks(UserProfile userProfile, StructureTileEntityComponent structure, Action onSuccess = null)
	{
		// Nothing happens, and onSuccess is not called, when the structure is not upgrading.
		if (!structure.IsUpgrading)
		{
		    return;
		}
		// The confirmation flow runs only if CanPayToSkipUpgrade passes, and onSuccess fires only
		// after the command's execute returns.
		RequirementNotMetDialog.TryOperation(() => RequirementChecker.CanPayToSkipUpgrade(userProfile, structure), null, null, () => 
		{
		    int cost = structure.GetCostToSkipUpgrade();
			string titleKey = "UpgradeBuildingConfirm";
			// The cost is inserted as a string, so a cost of 25 becomes "25" in the localized
			// message.
			var replacementTokens = new Dictionary<string, string>
			{
				{"cost", "" + cost },
				{ "building", structure.template.GetLocalName()}
			};
			var secondMessage = Lang.GetString(titleKey, replacementTokens, null, true);
			DiamondConfirmDialog.ShowDiamondDialogForBuildingSkip(cost, () =>
			{
			    PayToSkipBuildingCommand payToSkipCommand = new PayToSkipBuildingCommand(structure.GetParent());
			    payToSkipCommand.execute();
                if (onSuccess != null)
			    {
			        onSuccess();
			    }
			}, secondMessage);
		}, null);
	}
}
