/*
 * Fills the territory-war out-of-energy dialog with the energy type's name, recharge amount,
 * maximum and recharge interval, all read from the game config. It also adds the player's time
 * until more energy, and lets the dialog close once RequirementChecker reports enough energy.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;


class NotEnoughEnergyForTerritoryWarReason : RequirementFailedReason {

	private TerritoryWarTemplate temp;

	private UserProfile prof;

	public NotEnoughEnergyForTerritoryWarReason (TerritoryWarTemplate template, UserProfile profile) {
		this.temp = template;
		this.prof = profile;
	}

	public override string GetLangPrefix() {
		return "TW_NotEnoughEnergy";
	}

	public override Dictionary<string, string> GetReplacements () {
		Dictionary<string, string> dictionary = new Dictionary<string, string>();
		
		// If the template or the profile is null, the dictionary comes back empty.
		if (this.temp != null && this.prof != null) {
			// add requirements
			string energyId = this.temp.energy;
			List<com.torvinex.panda.proto.EnergyTemplate> allEnergies = GameManager.instance.gameConfig.energy;
			// Matching is by id against every configured energy. If nothing matches, only
			// timeRemaining is set; if several match, the last one's values win.
			foreach (EnergyTemplate t in allEnergies) 
			{
				if (t.id == energyId) 
				{
					// name
					dictionary["energyName"] = Lang.GetString (t.nameKey, null, true);
					// quantity
					dictionary["energyQuantity"] = ""+t.rechargeNumber;
					// maximum
					dictionary["energyMaximum"] = ""+t.maxCount;
					// time
					dictionary["energyRechargeTime"] = DateUtils.CreateFriendlyTimeSpanString(new TimeSpan (0, 0, t.rechargeTimeSeconds), true);
				}
			}

			// add timer
			TimeSpan timeRemaining = prof.GetTimeUntilMoreEnergy();
			// Passing false here, against true for the recharge interval above, changes how
			// CreateFriendlyTimeSpanString formats the span.
			dictionary["timeRemaining"] = DateUtils.CreateFriendlyTimeSpanString(timeRemaining, false);
		}

		return dictionary;
	}

	public override string GetPrefabName() {
		return "UI/ReqNotMetExt";
	}

	public override string GetImagePath(int index){
		return "s3/OutOfEnergy";
	}

	/// <summary>
	/// Asks for the dialog to be refreshed so the countdown in timeRemaining can change while it is
	/// open.
	/// </summary>
	public override bool ShouldUpdateDialog() {
		return true;
	}
	/// <summary>
	/// Returns true as soon as the profile has enough energy for a territory war.
	/// </summary>
	public override bool ShouldHideDialog() {
		return RequirementChecker.EnoughEnergyForTerritoryWar (this.prof);
	}
}
