using System.Collections.Generic;
using com.torvinex.panda.proto;

/// <summary>
/// Applies a finished attack to the local profile and queues it for the server with its replay and
/// entity stats.
/// </summary>
public class SaveBattleResult : AuditChangeCommand
{
	private BattleOutcome battleOutcome;

	public SaveBattleResult(BattleOutcome outcome)
	{
		battleOutcome = outcome;
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		if (GameManager.instance.profile != null && GameManager.instance.profile.defendedBattles != null)
		{
			bool revenge = false;
			// Attacking someone who earlier attacked us marks every unrevenged defence by them as
			// revenged. The analytics event fires once however many matched.
			foreach (BattleOutcome defended in GameManager.instance.profile.defendedBattles)
			{
				if (defended.attackerClide == battleOutcome.defenderClide && !defended.revenged)
				{
					revenge = true;
					defended.revenged = true;
				}
			}
			if (revenge)
			{
                Analytics.TrackEvent("PvP_revenge");
            }
		}

		// We tentatively change our attack history
		UserProfile tempUserProfile = GameManager.instance.profile;
		// The local history changes before the server confirms the battle.
		tempUserProfile.ProcessBattleOutcomeAsAttacker(this.battleOutcome);
		// We need to create a copy of the battle result strings (and possibly everything we have transient!) to pass non-transient state to server 
		BattleResultTO battleResultCopy = this.battleOutcome.PopulateToTransferObject();

		SaveBattleAuditChange saveBattle = new SaveBattleAuditChange();
		saveBattle.battleResult = battleResultCopy;
		saveBattle.battleReplay = this.battleOutcome.inputReplay.PopulateToTransferObject(false);

		// Update various Entity stats
		saveBattle.battleEntities.AddRange(this.battleOutcome.entityStats.Values);

		baseAuditChange.type = AuditChangeType.SAVE_BATTLE;
		baseAuditChange.saveBattle = saveBattle;
	}

	protected override bool HasTroopValidation()
	{
		return true;
	}
}
