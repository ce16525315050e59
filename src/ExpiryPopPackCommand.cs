/*
 * Updates the profile's last pop-up time for an in-app purchase pack and records it as a
 * SET_PACK_LAST_POPUP_TIME audit change keyed by the pack template ID.
 */
using com.torvinex.panda.proto;

public class ExpiryPopPackCommand : AuditChangeCommand
{
	private UserProfile profile;
	private InAppPurchaseTemplate template;

	public ExpiryPopPackCommand(UserProfile userProfile, InAppPurchaseTemplate temp)
	{
		this.profile = userProfile;
		this.template= temp;
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		profile.DoUpdatePackLastPopUpTime(template);
		SetPackLastPopUpTimeAuditChange setPackLastPopUpTimeAuditChange = new SetPackLastPopUpTimeAuditChange();
		// The template ID goes in the starterPackId field whatever kind of pack the template is.
		setPackLastPopUpTimeAuditChange.starterPackId = template.id;
		baseAuditChange.type = AuditChangeType.SET_PACK_LAST_POPUP_TIME;
		baseAuditChange.setPackLastPopUpTime = setPackLastPopUpTimeAuditChange;
	}
}
