/*
 * Applies a viral offer claim to the local profile, then fills the shared audit record with the
 * claim type and template id and reports an analytics event with the same id.
 */
using System.Collections.Generic;
using com.torvinex.panda.proto;

class ClaimViralOfferCommand : AuditChangeCommand
{
    UserProfile profile;
    ViralTemplate viralTemplate;

    public ClaimViralOfferCommand(UserProfile profile, ViralTemplate viralTemplate)
    {
        this.profile = profile;
        this.viralTemplate = viralTemplate;
    }

    public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
    {
        // The profile changes before the audit record is filled, so the record describes a claim
        // that has already been applied locally.
        this.profile.ClaimViralOffer(this.viralTemplate);

        ClaimViralAuditChange change = new ClaimViralAuditChange();
        change.viralId = this.viralTemplate.id;

        baseAuditChange.type = AuditChangeType.CLAIM_VIRAL;
        baseAuditChange.claimViral = change;

        Analytics.TrackEvent(Analytics.CLAIM_VIRAL_EVENT, new Dictionary<string, object> {
            {"item_id", viralTemplate.id}
        });
    }
}
