/*
 * Builds a SET_HERO_DEFENCE_ENABLED audit change carrying the id of the hero building's parent
 * entity and the requested on or off state. If no hero building component was given, it only logs
 * an error and leaves the audit change's type and payload unset.
 */
using com.torvinex.panda.proto;

public class SetHeroDefenceEnabledCommand : AuditChangeCommand
{

    private HeroBuildingComponent heroBuilding;
    private bool enable;

    public SetHeroDefenceEnabledCommand(HeroBuildingComponent building, bool toggle)
    {
        this.heroBuilding = building;
        this.enable = toggle;
    }

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        var setHeroDefenceEnabled = new SetHeroDefenceEnabledAuditChange();

        if ( heroBuilding != null )
        {
            baseAuditChange.type = AuditChangeType.SET_HERO_DEFENCE_ENABLED;
            setHeroDefenceEnabled.buildingId = heroBuilding.GetParent().GetId();
            setHeroDefenceEnabled.enabled = enable;
            baseAuditChange.setHeroDefenceEnabled = setHeroDefenceEnabled;
        }
        else
        {
            Logger.ErrorCh(LogChannels.Audit, ErrorCode.HERO_ERROR, "Error toggling hero enabled: " + heroBuilding);
        }
    }
}
