/*
 * Upgrades the play canvas using the global GameManager profile. It stores the template id on the
 * profile, resizes the tile map to the template's width and height and charges the purchase price
 * in the resource parsed from the template's string. It then records an UPGRADE_CANVAS_SIZE audit
 * change and tracks an analytics event.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class UpgradeCanvasSizeCommand : AuditChangeCommand
{
	private CanvasSizeTemplate canvasSizeTemplate;

	public UpgradeCanvasSizeCommand(CanvasSizeTemplate canvasSize)
	{
		canvasSizeTemplate = canvasSize;
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		UserProfile profile = GameManager.instance.profile;
		profile.canvasSizeId = canvasSizeTemplate.id;
		profile.world.tilemap.Resize(new TilePosition(canvasSizeTemplate.width, canvasSizeTemplate.height));
		// The price is cast to int for the spend, while the analytics event below reports the
		// uncast purchasePrice.
		profile.SpendResource(ResourceTypesUtil.ResourceFromString(canvasSizeTemplate.purchaseResource), (int)canvasSizeTemplate.purchasePrice, false);

		UpgradeCanvasSizeAuditChange auditChange = new UpgradeCanvasSizeAuditChange();
		auditChange.canvasSizeTemplateId = canvasSizeTemplate.id;
		baseAuditChange.type = AuditChangeType.UPGRADE_CANVAS_SIZE;
		baseAuditChange.upgradeCanvasSize = auditChange;

		Dictionary<string, object> eventParams = new Dictionary<string, object>();
		eventParams.Add("item_id", canvasSizeTemplate.id);
		// The currency is the template's resource string lowercased, not the parsed resource type.
		eventParams.Add("currency", canvasSizeTemplate.purchaseResource.ToLower());
		eventParams.Add("cost", canvasSizeTemplate.purchasePrice);
		eventParams.Add("quantity", 1);
		eventParams.Add("purchase_category", "UpgradeCanvas");
		Analytics.TrackEvent("UpgradeCanvas", eventParams);
	}
}
