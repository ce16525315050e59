/*
 * Charges the battle cost to a profile and records a PAY_FOR_BATTLE audit change that lists the
 * defenders to release. PayForBattle must be called before execution, because the parameterless
 * constructor leaves every field null.
 */
using com.torvinex.panda.proto;
using System.Collections.Generic;

public class PayForBattleCommand : AuditChangeCommand {
  private string collectableId;
  private List<string> defendersToRelease;
	private UserProfile userProfile;

  public PayForBattleCommand() {
	}

  public void PayForBattle(UserProfile userProfile, string requiredCollectableId, List<string> defendersToRelease) {
	this.defendersToRelease = defendersToRelease;
	this.collectableId = requiredCollectableId;
	this.userProfile = userProfile;
	
	}
	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange) {
		// The cost is computed from the profile and collectable id, then spent before the audit is
		// built.
		Cost battleCost = BattleCostAlgorithm.GetBattleCost(userProfile, collectableId);
		userProfile.SpendResource(battleCost.resource, battleCost.amount, false);

		var payForBattle = new PayForBattleAuditChange();
		payForBattle.defendersToRelease.AddRange(defendersToRelease);
		if (collectableId != null) {
			payForBattle.collectableId = collectableId;
		}

		baseAuditChange.payForBattle = payForBattle;
		baseAuditChange.type = AuditChangeType.PAY_FOR_BATTLE;
	}
}
