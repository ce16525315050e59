/*
 * Pays premium currency to clear the wait on a troop request. It spends the amount and resets the
 * request time on the given profile, records the amount in a SKIP_TROOP_REQUEST audit change, and
 * sends a pay-to-skip analytics event. It does no null checks, so both constructor arguments must
 * be set.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class SkipTroopRequestCommand : AuditChangeCommand
{
    private UserProfile userProfile;
    private Cost cost;

    public SkipTroopRequestCommand(UserProfile userProfile, Cost cost)
    {
        this.userProfile = userProfile;
        this.cost = cost;
    }

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        // Execute the change locally
        userProfile.SpendPremiumResourceAmount(cost.amount);
        // Clearing the request time is what makes a new troop request possible at once; it happens
        // together with the spend.
        userProfile.ClearTroopRequestTime();

        SkipTroopRequestAuditChange skipTroopRequest = new SkipTroopRequestAuditChange();
        // Only the amount is sent, since this command always spends premium currency whatever
        // resource the cost names.
        skipTroopRequest.premiumSpent = cost.amount;
        baseAuditChange.type = AuditChangeType.SKIP_TROOP_REQUEST;
        baseAuditChange.skipTroopRequest = skipTroopRequest;

        // Populate the dict with event args
        Dictionary<string, object> eventArgs = new Dictionary<string, object>();
        eventArgs.Add(Analytics.ITEM_ID_PARAM, "AlliancePortal");
        // The currency is always reported as premium and the quantity as 1, whatever cost was
        // passed in.
        eventArgs.Add(Analytics.CURRENCY_PARAM, Analytics.PREMIUM);
        eventArgs.Add(Analytics.COST_PARAM, cost.amount);
        eventArgs.Add(Analytics.QUANTITY_PARAM, 1);
        eventArgs.Add(Analytics.PURCHASE_CATEGORY_PARAM, Analytics.PURCHASE_CATEGORY_PAY_TO_SKIP);

        // Send the analytics event
        string eventName = Analytics.PURCHASE_CATEGORY_PAY_TO_SKIP;
        // The event name is the same constant as the purchase category.
        Analytics.TrackEvent(eventName, eventArgs);
    }
}
