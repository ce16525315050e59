using System;
using com.torvinex.panda.proto;
using UnityEngine;
using System.Linq;

/// <summary>
/// Tracks one camp's troop stock and its cooldown. A null cooldown end means the camp has never
/// been spent.
/// </summary>
public class TroopCampComponent : TileEntityComponent {
	string troopId;
	int troopCount;
	int cooldownDurationSeconds;
	DateTime? cooldownEndTime = null;
	CampTroops _details;

	//
	// CampTroops provides data about village troops to UI layer.
	// We introduced special struct, decoupled from any core code,
	// to ensure that UI layer would never wrongly access belongings
	// of the script.
	//
	public CampTroops GetCampTroops() {
		// Built once and cached, so later changes to troop id, count or rarity are not reflected
		// in the returned details.
		if (_details == null) {
			_details = new CampTroops();
			_details.campId = this.parent.GetId();
			_details.troopId = GetTroopId();
			_details.troopCount = GetTroopCount();
			_details.rarity = GetRarity();
		}
		return _details;
	}

	public RarityType GetRarity() {
		var template = parent.template as BuildingTemplate;
		if (template != null)
			return template.rarity;
		return RarityType.Common;
	}


	public TroopCampComponent (string troopId, int troopCount, int cooldownDurationSeconds) {
		this.troopId = troopId;
		this.troopCount = troopCount;
		this.cooldownDurationSeconds = cooldownDurationSeconds;
	}

	public string GetTroopId () {
		return troopId;
	}

	public int GetTroopCount () {
		return troopCount;
	}

	/// <summary>
	/// A zero timestamp from the server means no cooldown, and the current end time is left as it
	/// is.
	/// </summary>
	public override void PopulateFromTransferObject (BuildingTO to)
	{
		if (to.cooldownFinishTime != 0L) {
			cooldownEndTime = DateUtils.UnixTimeStampToDateTime (to.cooldownFinishTime);
		}
	}

	public override BuildingTO PopulateToTransferObject (BuildingTO to)
	{
		// With no cooldown set the transfer field is left untouched rather than written as zero.
		if (cooldownEndTime != null) {
			to.cooldownFinishTime = DateUtils.DateTimeToUnixMSTimestamp (cooldownEndTime.Value);
		}
		return to;
	}

	public bool IsCampAvailable() {
		// MinValue is treated like null. The camp opens only once the end time is strictly in the
		// past.
		if (cooldownEndTime == null || cooldownEndTime == DateTime.MinValue || cooldownEndTime < ServerTime.GetInstance().GetCurrentTime()) {
			return true;
		}
		return false;
	}

	public void SkipCooldown() {
		SkipCampCooldownCommand skip = new SkipCampCooldownCommand(parent, GetCostForTimeSkipCooldown());
		skip.execute();
	}

	public void DoSkipCooldown(Cost cost) {
		// Moving the end time to now makes the camp available, since availability needs the end
		// strictly before the current time.
		cooldownEndTime = ServerTime.GetInstance().GetCurrentTime();
		GameManager.instance.profile.SpendResource(cost);
	}

	public int GetSecondsRemaining() {
		if (cooldownEndTime != null) {
			// Goes negative once the cooldown has passed. Callers must treat values of zero or
			// less as finished.
			return Mathf.FloorToInt((float)(cooldownEndTime.Value - ServerTime.GetInstance().GetCurrentTime()).TotalSeconds);
		}
		return 0;
	}

	public int GetFullCooldownTime() {
		return cooldownDurationSeconds;
	}

	public Cost GetCostForTimeSkipCooldown() {
		int remainingTime = GetSecondsRemaining();

		if (remainingTime > 0) {
			float math_factor = GameManager.instance.gameConfig.globalSettings.campCooldownSkipCostFactor;
			// A config factor of zero counts as no scaling. Without this every skip would cost
			// nothing.
			if (math_factor == 0f)
				math_factor = 1f;
			int value = TimeCostAlgorithm.GetCostForTime (remainingTime);
			// Rounded up, so a base cost of 10 with a factor of 1.25 costs 13 premium.
			return new Cost (Mathf.CeilToInt (value * math_factor), ResourceTypes.Premium);
		} else {
			return new Cost (0, ResourceTypes.Premium);
		}
	}

	public void SpendTroops() {
		BuildingTemplate buildingTemplate = parent.template as BuildingTemplate;
		if (buildingTemplate != null) {
			// Uses the template's duration, not the value passed to the constructor. Without a
			// building template the cooldown is not started.
			cooldownEndTime = ServerTime.GetInstance ().GetCurrentTime ().AddSeconds (buildingTemplate.cooldownDurationSeconds);
		}
	}
}
