
/*
 * Declares a war of the given type for the player's clan. It applies the declaration to the local
 * clan war first, sends an analytics event and then fills a `DeclareWar` audit change carrying the
 * type.
 */
using com.torvinex.panda.proto;
using System.Collections.Generic;

/// <summary>
/// Command to propose a war to an enemy clan.
/// </summary>
public class DeclareWarCommand : AuditChangeCommand
{
	private DeclareTypeTO dType;
	
	public DeclareWarCommand(DeclareTypeTO declareType)
	{
		this.dType = declareType;
	}
	
	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		// The player is assumed to be in a clan here, since the clan and its war are used without
		// null checks.
		var clan = GameManager.instance.profile.GetClan();
		var clanWar = clan.ClanWar;
        // The local war state changes before the audit is built, so the UI reflects the
        // declaration at once.
        clanWar.DeclaredWar( this.dType );        

        // A conquest sends its own event, which adds the clan level, the player's gas and gold,
        // both warchest amounts and the player's honour. Any other type sends only the clan id and
        // clan honour.
        if (this.dType == DeclareTypeTO.conquest)
        {
            Analytics.TrackEvent("conquest_declared", new Dictionary<string, object> {
                { "clan_id", clan.clanId },
                { "alliance_honor", clan.GetClanHonourPoints()  },
                { Analytics.ALLIANCE_LEVEL_PARAM, clan.Level },
                { "ige_gas_balance", GameManager.instance.profile.GetResource(ResourceTypes.Gas)},
                { "ige_gold_balance", GameManager.instance.profile.GetResource(ResourceTypes.Gold)},
                { Analytics.WARCHEST_LIQUID_PARAM, WarchestHelper.GetMyWarchest(ResourceTypes.Liquid)},
                { Analytics.WARCHEST_SOLID_PARAM, WarchestHelper.GetMyWarchest(ResourceTypes.Solid)},
                { "player_honor", GameManager.instance.profile.honour},
            });
        }
        else
        {
            Analytics.TrackEvent("war_declared", new System.Collections.Generic.Dictionary<string, object> {
                { "clan_id", clan.clanId },
                { "alliance_honor", clan.GetClanHonourPoints()  }
            });
        }
		
		// Only the declare type goes into the audit. The clan is not included.
		var declareWarAudit = new DeclareWar();
		declareWarAudit.declareType = this.dType;
		
		// Hook up the parent
		baseAuditChange.type = AuditChangeType.DeclareWar;
		baseAuditChange.declareWar = declareWarAudit;
	}
}
