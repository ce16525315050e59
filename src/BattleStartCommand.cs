/*
 * Records a battle start against a defender as a BATTLE_START audit change, with the profile's
 * energy before the battle and, for a territory war battle, the energy after spending it. The
 * profile's territory node selection is consumed here and cleared whether or not a war and
 * template were found.
 */
using com.torvinex.panda.proto;
using UnityEngine.Assertions;

// MUST MATCH SERVER CODE
public class BattleStartCommand : AuditChangeCommand
{
	private string defenderClide;

	// -----------------------------------------------

	public	BattleStartCommand( string defenderClide ) {
		this.defenderClide		= defenderClide;
	}

	// -----------------------------------------------

	public	override void	executeAndPopulateAuditForRemote	( BaseAuditChange baseAuditChange ) {
		var battleStart = new BattleStartAuditChange();
		battleStart.defenderClide						= defenderClide;

		var me = GameManager.instance.profile;

		// With no profile, only the defender clide is filled in.
		if ( me != null ) {
			battleStart.energyBefore = me.GetEnergyTo();

			if ( !string.IsNullOrEmpty( me.TerritoryNodeSelection ) ) {
				var template = me.GetTerritoryWarTemplate();
				var war = me.GetClanWar();
				if ( war != null && template != null ) {
					battleStart.territoryNodeId = me.TerritoryNodeSelection;
					
					me.SpendEnergyForWar( war.id );
					// energyAfter and territoryNodeId stay unset when the war or the template is
					// missing.
					battleStart.energyAfter = me.GetEnergyTo();
				} else {
					Logger.ErrorCh("battle", ErrorCode.TW_BATTLE_START_ERROR,
						"Tried to start battle with territory node " +
						me.TerritoryNodeSelection + 
						" selected, but no active territory war"
					);
				}

				me.TerritoryNodeSelection = null;
			}
		}


		baseAuditChange.type 		= AuditChangeType.BATTLE_START;
		baseAuditChange.battleStart = battleStart;
	}
}
