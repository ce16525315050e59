/*
 * Converts the battle inputs sent against a defender into transfer objects and sends them as a
 * BATTLE_UPDATE audit change.
 */
using com.torvinex.panda.proto;
using System.Collections.Generic;

// MUST MATCH SERVER CODE
public class BattleUpdateCommand : AuditChangeCommand
{
	private List<BattleInput> inputs;
	private string clide;

	// -----------------------------------------------

	public	BattleUpdateCommand( List<BattleInput> newInputs, string defender ) {
		// The list is kept by reference, so changes made to it before
		// executeAndPopulateAuditForRemote runs are included.
		inputs	= newInputs;
		clide = defender;
	}

	// -----------------------------------------------

	public	override void	executeAndPopulateAuditForRemote	( BaseAuditChange baseAuditChange ) {
		var battleUpdate = new BattleUpdateAuditChange();

		battleUpdate.defenderClide = clide;
		
		var transferInputs = new List<BattleInputTO>();
		// A null list produces an update with no inputs instead of failing, and input order is
		// kept.
		if ( inputs != null ) {
			foreach ( var input in inputs ) {
				BattleInputTO inputTO = input.PopulateToTransferObject();
				transferInputs.Add(inputTO);
			}
		}
		
		battleUpdate.battleInputs.AddRange( transferInputs );
		
		baseAuditChange.type 			= AuditChangeType.BATTLE_UPDATE;
		baseAuditChange.battleUpdate 	= battleUpdate;
	}
}
