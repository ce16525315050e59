/*
 * Spends a hero's upgrade cost from the game profile, records the upgrade start as an audit change
 * for the server, and sends an analytics event. If the hero or the cost is null, nothing is spent
 * and no analytics are sent. The audit change is left untouched and only an error is logged.
 */
using com.torvinex.panda.proto;
using System.Collections.Generic;

public class StartUpgradingHeroCommand : AuditChangeCommand
{
    private OwnedHero hero;
    private Cost cost;

    public StartUpgradingHeroCommand(OwnedHero hero, Cost costToUpgrade)
    {
        this.hero = hero;
        this.cost = costToUpgrade;
    }

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        if(hero != null && cost != null)
        {
            // Execute change locally
            GameManager.instance.profile.SpendResource(cost.resource, cost.amount, false);

            // Create audit change object for remote
            StartUpgradingHeroAuditChange startUpgradingHero = new StartUpgradingHeroAuditChange();
            baseAuditChange.type = AuditChangeType.START_UPGRADING_HERO;
            // The server gets the hero's type, while the analytics event below identifies the hero
            // by its id.
            startUpgradingHero.heroType = hero.GetHeroType();
            startUpgradingHero.costToUpgrade = cost.ToResourceTransferObject();
            baseAuditChange.startUpgradingHero = startUpgradingHero;

            // Analytics: Compute analytics event for hero upgrade
            SendHeroUpgradeAnalytics();
        }
        else
        {
            // A null hero or cost is concatenated as empty text, so the message shows which one
            // was missing.
            Logger.ErrorCh(LogChannels.Audit, ErrorCode.HERO_ERROR, "Error starting to upgrade hero - hero: " + hero + " and cost: " + cost);
        }
    }

    private void SendHeroUpgradeAnalytics()
    {
        // The only call site has already checked both fields, so this guard passes there.
        if(cost != null && hero != null)
        {
            Dictionary<string, object> eventArgs = new Dictionary<string, object>();
            // The purchase category is the hero-upgrade one, not a pay-to-skip category.
            eventArgs.Add(Analytics.PURCHASE_CATEGORY_PARAM, Analytics.PURCHASE_CATEGORY_UPGRADE_HERO);
            eventArgs.Add(Analytics.COST_PARAM, cost.amount);
            eventArgs.Add(Analytics.CURRENCY_PARAM, cost.resource);
            eventArgs.Add(Analytics.ITEM_ID_PARAM, hero.GetHeroId());

            Analytics.TrackEvent(Analytics.START_HERO_UPGRADE_EVENT, eventArgs);
        }
    }
}
