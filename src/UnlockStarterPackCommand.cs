/*
 * Unlocks a starter pack on the profile after tracking an analytics event with its template id,
 * then records that id in an UNLOCK_STARTER_PACK audit change.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class UnlockStarterPackCommand : AuditChangeCommand
{
	private UserProfile profile;
	private InAppPurchaseTemplate template;

	public UnlockStarterPackCommand(UserProfile userProfile, InAppPurchaseTemplate temp)
	{
		profile = userProfile;
		template = temp;
	}

	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		Analytics.TrackEvent(Analytics.UNLOCK_STARTER_PACK, new Dictionary<string, object>
		{
			{ Analytics.STARTER_PACK_ID, template.id }
		});
		profile.DoUnlockStarterPack(template);

		UnlockStarterPackAuditChange auditChange = new UnlockStarterPackAuditChange();
		auditChange.starterPackId = template.id;
		baseAuditChange.type = AuditChangeType.UNLOCK_STARTER_PACK;
		baseAuditChange.unlockStarterPack = auditChange;
	}
}
