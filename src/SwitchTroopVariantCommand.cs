/*
 * Switches a troop type to another variant. It fills a SWITCH_TROOP_VARIANT audit change with the
 * troop type and variant id, sends an analytics event naming the variant, then completes the
 * switch on the current player's profile.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class SwitchTroopVariantCommand : AuditChangeCommand
{
    private string troopTypeToChange;
    private string variantIdToChangeTo;

    public SwitchTroopVariantCommand(string troopType, string variantId)
    {
        this.troopTypeToChange = troopType;
        this.variantIdToChangeTo = variantId;
    }

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        SwitchTroopVariantAuditChange changeVariant = new SwitchTroopVariantAuditChange();
        changeVariant.troopType = this.troopTypeToChange;
        changeVariant.variantId = this.variantIdToChangeTo;

        baseAuditChange.type = AuditChangeType.SWITCH_TROOP_VARIANT;
        baseAuditChange.switchTroopVariant = changeVariant;

        // Analytics: Populate the dict with event args
        string eventName = Analytics.SWITCH_TROOP_VARIATION_EVENT;
        Dictionary<string, object> eventArgs = new Dictionary<string, object>();
        // Only the variant id goes into analytics; the troop type is not sent.
        eventArgs.Add(Analytics.ITEM_ID_PARAM, variantIdToChangeTo);

        // Analytics: Send the analytics event
        Analytics.TrackEvent(eventName, eventArgs);

        // The local profile changes last, after the audit change and the analytics. It uses the
        // global GameManager profile, not a profile passed in.
        GameManager.instance.profile.FinishTroopVariationSwitch(troopTypeToChange, variantIdToChangeTo);
    }
}
