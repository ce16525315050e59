/*
 * Switches a building to another variant, or clears the variant when none is given. It fills a
 * SWITCH_BUILDING_VARIANT audit change, sends a "SwitchTroopVariation" analytics event and then
 * invalidates notifications. The entity itself is not changed here.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class SwitchBuildingVariantCommand : AuditChangeCommand
{
    private TileEntity entity;
    private EntityVariationTemplateWrapper variantTemplate;

    public SwitchBuildingVariantCommand(TileEntity entity, EntityVariationTemplateWrapper variantTemplate)
    {
        this.entity = entity;
        this.variantTemplate = variantTemplate;
    }

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        SwitchBuildingVariantAuditChange changeVariant = new SwitchBuildingVariantAuditChange();
        changeVariant.buildingId = entity.GetId();
        // A null variant sends a null variantId, and the analytics event reports that null.
        changeVariant.variantId = variantTemplate != null ? variantTemplate.id : null;

        baseAuditChange.type = AuditChangeType.SWITCH_BUILDING_VARIANT;
        baseAuditChange.switchBuildingVariant = changeVariant;

        // Analytics: Populate the dict with event args
        string eventName = "SwitchTroopVariation";
        Dictionary<string, object> eventArgs = new Dictionary<string, object>();
        // The item id in the analytics is the building's id, read back from the audit change.
        eventArgs.Add(Analytics.ITEM_ID_PARAM, changeVariant.buildingId);
        eventArgs.Add(Analytics.VARIATION_PARAM, changeVariant.variantId);

        // Analytics: Send the analytics event
        Analytics.TrackEvent(eventName, eventArgs);

        // Runs last, after the audit change is filled and the event sent.
        Notifications.Invalidate();
    }
}
