/*
 * Builds a SELECT_HERO audit change that links a hero id to a building's id. When no building was
 * given, it logs an error and leaves the audit change's type and payload untouched.
 */
using com.torvinex.panda.proto;

public class SelectHeroCommand : AuditChangeCommand
{

    private TileEntity building;
    private string hero;

    public SelectHeroCommand(TileEntity building, string heroId)
    {
        this.building = building;
        this.hero = heroId;
    }

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
        if ( building != null )
        {
            var selectHero = new SelectHeroAuditChange();

		    baseAuditChange.type = AuditChangeType.SELECT_HERO;
            selectHero.buildingId = building.GetId();
            selectHero.heroId = hero;
            baseAuditChange.selectHero = selectHero;
        }
        else
        {
            Logger.ErrorCh(LogChannels.Audit, ErrorCode.HERO_ERROR, "No building selected when trying to select hero");
        }
	}
}
