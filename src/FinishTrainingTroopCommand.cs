/*
 * Finishes training a troop in a production building. It runs the caller's optional callback, then
 * records a FINISH_TRAINING_TROOP audit change and tracks a buildTroop achievement for one unit.
 */
using com.torvinex.panda.proto;

public class FinishTrainingTroopCommand : AuditChangeCommand
{
	private string troopType;
	private int buildingId;
	private OuterExec outerExec;

	public FinishTrainingTroopCommand(int buildingId, string troopType, OuterExec outerExec)
	{
		this.troopType = troopType;
		this.buildingId = buildingId;
		this.outerExec = outerExec;
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
		// The caller-supplied callback does any local work and runs before the audit change is
		// filled; a null callback is skipped.
		if (outerExec != null)
		{
			outerExec();
		}
		
		FinishTrainingTroopAuditChange finishTrainingTroopAuditChange = new FinishTrainingTroopAuditChange();
		finishTrainingTroopAuditChange.troopType = troopType;
		finishTrainingTroopAuditChange.productionBuildingId = buildingId;
		baseAuditChange.type = AuditChangeType.FINISH_TRAINING_TROOP; 
		baseAuditChange.finishTrainingTroop = finishTrainingTroopAuditChange;

		Achievements.TrackEvent("buildTroop", troopType,1);
	}

	protected override bool HasTroopValidation()
	{
		return true;
	}
}
