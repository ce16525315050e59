/*
 * Donates one troop to a clan request locally and records the change for the server.
 * executeAndPopulateAuditForRemote removes the troop from the profile and attaches a TroopDonation
 * stamped with server time to the request. It then awards XP and counts the donation. Finally it
 * fills the audit change with the troop, the optional variation and the requester.
 */
using System;
using com.torvinex.panda.proto;

public class DonateTroopCommand : AuditChangeCommand
{
	private FeedTroopRequestItem troopRequest;
	private TroopTemplate troopTemplate;
	private EntityVariationTemplateWrapper troopVariation;

	public DonateTroopCommand(FeedTroopRequestItem troopRequest, TroopTemplate troopTemplate, EntityVariationTemplateWrapper variationTemplate)
	{
		this.troopRequest = troopRequest;
		this.troopTemplate = troopTemplate;
		this.troopVariation = variationTemplate;
	}
	
	public override void executeAndPopulateAuditForRemote(BaseAuditChange baseAuditChange)
	{
		UserProfile profile = GameManager.instance.profile;
		// Only one unit is taken per command, so donating several troops takes several commands.
		profile.RemoveTroop(troopTemplate.type, 1, true);

		DateTime currentTime = ServerTime.GetInstance().GetCurrentTime();
		TroopDonation donation = new TroopDonation();
		donation.DonatorName = profile.username;
		donation.DonatorClide = profile.clide;
		donation.troopID = troopTemplate.id;
		// A troop without a variation sends a null variation ID, both here and in the audit change
		// below.
		donation.variationID = this.troopVariation != null ? this.troopVariation.id : null;
		donation.time = currentTime;
		donation.used = false;
		troopRequest.ReceiveDonation(donation);

		profile.Level.AddXP(XPGainConversions.GetXPGainForTroopDonation(troopTemplate));
		profile.AddTroopsDonated(1);

		DonateTroopAuditChange donateTroopAuditChange = new DonateTroopAuditChange();
		donateTroopAuditChange.troopRefID = troopTemplate.id;
		donateTroopAuditChange.variationRefId = troopVariation != null ? troopVariation.id : null;
		donateTroopAuditChange.requesterClide = troopRequest.RequesterClide;
		baseAuditChange.type = AuditChangeType.ADD_DONATE;
		baseAuditChange.donateTroop = donateTroopAuditChange;

		Analytics.TrackEvent("Clan.TroopDonated");
	}

	/// <summary>
	/// Returning true opts this command into the base class's troop validation.
	/// </summary>
	protected override bool HasTroopValidation()
	{
		return true;
	}
}
