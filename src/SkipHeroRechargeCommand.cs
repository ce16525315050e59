/*
 * Pays to skip a hero's recharge. It spends the cost from the player's profile, fills a
 * SKIP_HERO_RECHARGE audit change with the hero id and the cost, and then, in afterExecute, heals
 * the hero. A null hero or cost logs an error instead of spending or filling the audit change.
 */
using com.torvinex.panda.proto;

public class SkipHeroRechargeCommand : AuditChangeCommand
{
    private OwnedHero hero;
    private Cost cost;

    public SkipHeroRechargeCommand(OwnedHero hero, Cost costToSkip)
    {
        this.hero = hero;
        this.cost = costToSkip;
    }

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        if(hero != null && cost != null)
        {
            // Execute change locally
            GameManager.instance.profile.SpendResource(cost.resource, cost.amount, false);

            // Create audit change object for remote
            SkipHeroRechargeAuditChange skipHeroRecharge = new SkipHeroRechargeAuditChange();
            // The hero is sent by id here; the upgrade-skip command sends a hero type instead.
            baseAuditChange.type = AuditChangeType.SKIP_HERO_RECHARGE;
            skipHeroRecharge.heroId = hero.GetHeroId();
            skipHeroRecharge.costToSkip = cost.ToResourceTransferObject();
            baseAuditChange.skipHeroRecharge = skipHeroRecharge;
        }
        else
        {
            Logger.ErrorCh(LogChannels.Audit, ErrorCode.HERO_ERROR, "Error recharging hero - hero: " + hero + " and cost: " + cost);
        }
    }

    /// <summary>
    /// Runs after the main execution step. It checks only the hero, so the heal runs even when the
    /// cost was null and nothing was spent.
    /// </summary>
    protected override void afterExecute()
    {
        if(hero != null)
        {
            hero.DoPayToSkipHeal();
        }
    }
}
