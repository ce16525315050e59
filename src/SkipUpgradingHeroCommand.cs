/*
 * Pays to finish a hero upgrade at once. It spends the cost, fills a SKIP_UPGRADING_HERO audit
 * change with the hero type and the cost, and sends analytics; afterExecute then completes the
 * upgrade on the hero. A null hero or cost logs an error instead.
 */
using com.torvinex.panda.proto;
using System.Collections.Generic;

public class SkipUpgradingHeroCommand : AuditChangeCommand
{
    private OwnedHero hero;
    private Cost cost;

    public SkipUpgradingHeroCommand(OwnedHero hero, Cost costToSkip)
    {
        this.hero = hero;
        this.cost = costToSkip;
    }

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        if(hero != null && cost != null)
        {
            // Execute change locally
            GameManager.instance.profile.SpendResource(cost);

            // Create audit change object for remote
            SkipUpgradingHeroAuditChange skipUpgradingHero = new SkipUpgradingHeroAuditChange();
            baseAuditChange.type = AuditChangeType.SKIP_UPGRADING_HERO;
            // The audit change names the hero by type, while the analytics item id below uses the
            // hero id.
            skipUpgradingHero.heroType = hero.GetHeroType();
            skipUpgradingHero.costToSkip = cost.ToResourceTransferObject();
            baseAuditChange.skipUpgradingHero = skipUpgradingHero;

            // Analytics: Compute analytics event for hero upgrade skip
            SendHeroUpgradeSkipAnalytics();
        }
        else
        {
            Logger.ErrorCh(LogChannels.Audit, ErrorCode.HERO_ERROR, "Error skipping upgrade hero - hero: " + hero + " and cost: " + cost);
        }
    }

    /// <summary>
    /// Runs after execution and checks only the hero, so the upgrade completes locally even when
    /// the cost was null.
    /// </summary>
    protected override void afterExecute()
    {
        if(hero != null)
        {
            hero.DoPayToSkipUpgrade();
        }
    }

    /// <summary>
    /// The null check repeats the caller's, so the method is harmless if it is called on its own.
    /// </summary>
    private void SendHeroUpgradeSkipAnalytics()
    {
        if (cost != null && hero != null)
        {
            Dictionary<string, object> eventArgs = new Dictionary<string, object>();
            eventArgs.Add(Analytics.PURCHASE_CATEGORY_PARAM, Analytics.PURCHASE_CATEGORY_PAY_TO_SKIP);
            eventArgs.Add(Analytics.COST_PARAM, cost.amount);
            eventArgs.Add(Analytics.CURRENCY_PARAM, cost.resource);
            eventArgs.Add(Analytics.ITEM_ID_PARAM, hero.GetHeroId());

            Analytics.TrackEvent(Analytics.PAY_TO_SKIP_HERO_UPGRADE_EVENT, eventArgs);
        }
    }
}
