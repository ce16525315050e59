/*
 * Buys the given troops: it charges the profile the cost from TopUpTroopsAlgorithm, adds each
 * troop's type and count, then records the spent amount and every troop's type, level and count in
 * a TOP_UP_TROOPS audit change.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class TopUpTroopsCommand : AuditChangeCommand
{
	private UserProfile profile;
	private List<OwnedTroop> troopsToBuy;

	public TopUpTroopsCommand(UserProfile userProfile, List<OwnedTroop> troops)
	{
		profile = userProfile;
		troopsToBuy = troops;
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		Cost cost = TopUpTroopsAlgorithm.GetCostToTrainTroops(troopsToBuy);
		profile.SpendResource(cost);
		foreach (OwnedTroop troop in troopsToBuy)
		{
			profile.AddTroop(troop.GetTroopType(), troop.GetCount());
		}

		TopUpTroopsAuditChange auditChange = new TopUpTroopsAuditChange();
		// The audit reports cost.amount as the premium spent, whichever resource the cost names.
		auditChange.premiumSpent = cost.amount;
		foreach (OwnedTroop troop in troopsToBuy)
		{
			TroopTO troopTO = new TroopTO();
			troopTO.type = troop.GetTroopType();
			troopTO.level = troop.GetLevel();
			troopTO.count = troop.GetCount();
			auditChange.troops.Add(troopTO);
		}
		baseAuditChange.type = AuditChangeType.TOP_UP_TROOPS;
		baseAuditChange.topUpTroops = auditChange;
	}
}
