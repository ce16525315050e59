/*
 * Tracks one energy pool: its quantity, its config template and the start of the current recharge
 * interval, optionally tied to a war. State comes from a template (InitFromTemplate,
 * CreateForNewTerritoryWar) or from a transfer object (PopulateFromTo), and it goes back out
 * through CreateTo. SpendEnergy lowers the quantity and may start the recharge timer.
 * ConsiderRecharging runs RechargeEnergyCommand once an interval has ended, and ApplyRecharge adds
 * the elapsed intervals. The interval's end time is computed lazily, scaled by territory war
 * energy scales when a war template is found, and cached until the start time changes or energy is
 * spent.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class EnergyState
{
	private const string ENERGY_LOG_CHANNEL = "energy";

	private string templateId;
	private EnergyTemplate template;
	
	// current quantity
	private int quantity;

	/// <summary>
	/// Zero means no recharge is running; otherwise it is the start of the current interval. Every
	/// write goes through SetRechargeTime so the cached end time is cleared.
	/// </summary>
	private long rechargeStartTime;

	// If it's a war energy, this will have the id of the war
	private string warId;

	private DateTime? _cachedEndTime;

	public EnergyState ()
	{
		this.warId = null;
		this.template = null;
		this.quantity = 0;
		this.SetRechargeTime(0);
	}
	
	/*
	 * Initialize energy state from its config template
	 * */
	public void InitFromTemplate(EnergyTemplate energy)
	{
		this.template = energy;
		this.quantity = energy.maxCount;
		this.SetRechargeTime(0);

		if (this.template != null)
		{
			this.templateId = this.template.id;
		}
	}

	public void PopulateFromTo(EnergyStateTO to)
	{
		this.templateId = to.id;
		List<EnergyTemplate> energyTemplates = GameManager.instance.gameConfig.energy;

		foreach (EnergyTemplate energyTemplate in energyTemplates)
		{
			if (energyTemplate != null && energyTemplate.id == this.templateId)
			{
				this.template = energyTemplate;
				break;
			}
		}

		// When no template matches, an error is logged, but quantity, start time and war id are
		// still copied, and CreateTo can still write the id back from templateId.
		if (this.template == null) {
			Logger.ErrorCh("config", ErrorCode.ENERGY_POPULATE_ERROR, "Could not find energy template with id " + to.id);
		}
		
		this.SetRechargeTime(to.rechargeStartTime);
		this.quantity = to.quantity;
		this.warId = to.warId;

		Logger.LogCh(ENERGY_LOG_CHANNEL, "Init energy from to, quantity:" + this.quantity + ", start time: " + this.rechargeStartTime);
	}

	public EnergyStateTO CreateTo()
	{
		EnergyStateTO to = new EnergyStateTO();
		if (this.template != null) 
		{
			to.id = this.template.id;
		} 
		else 
		{
			// The id falls back first to the stored templateId and then to UNKNOWN; the error is
			// logged in both fallback cases.
			if(!String.IsNullOrEmpty(this.templateId))
			{
				to.id = this.templateId;
			}
			else
			{
				to.id = "UNKNOWN";
			}
			Logger.ErrorCh("config", ErrorCode.ENERGY_POPULATE_ERROR, "Trying to create a TO from Energy State with no template");
		}
		to.quantity = this.quantity;
		to.rechargeStartTime = this.rechargeStartTime;
		to.warId = this.warId;

		return to;
	}
	
	// Whether it's of a certain ID
	public bool HasId(string energyId)
	{
		return this.template != null && this.template.id == energyId;
	}

	public int GetQuantity()
	{
		return this.quantity;
	}

	public string GetId()
	{
		if (this.template != null)
		{
			return this.template.id;
		}
		else 
		{
			return "NO_TEMPLATE";
		}
	}

	// Preform the action of spending the energy
	public void SpendEnergy()
	{
		int toSpend = 0;
		if( this.template != null )
		{
			toSpend = this.template.spendingNumber;
		}

		Logger.LogCh(ENERGY_LOG_CHANNEL, "Spending energy, subtracting" + toSpend + " from " + this.quantity);
		// Example: quantity 1 with spendingNumber 2 drops to -1, logs that 1 was held and 2 spent,
		// then clamps to 0. Without a template, nothing is subtracted.
		this.quantity -= toSpend;

		if (this.quantity < 0)
		{
			Logger.ErrorCh("config", ErrorCode.NEGATIVE_ENERGY, "Spent more energy than can afford, had " + (this.quantity + toSpend) + " and spent " + toSpend);
			this.quantity = 0;
		}

		// If this is an energy that starts recharging when it is spent for the first time, then 
		// start the recharge now
		this.ConsiderStartingRechargeTimer();
		this.ClearCachedEndTime();

		Notifications.Invalidate();
	}

	private void ConsiderStartingRechargeTimer()
	{
		// A timer starts only when none is running: continuous energy starts on any spend, while
		// onDeplete energy starts only once the quantity reaches zero.
		if (this.rechargeStartTime == 0 && this.template != null)
		{
			if (this.template.rechargeType == RechargeTypes.continuous.ToString())
			{
				Logger.LogCh(ENERGY_LOG_CHANNEL, "Restarting Recharge Timer");
				this.SetRechargeTime(ServerTime.GetInstance().GetCurrentTimeLong());
			}
			else if (this.template.rechargeType == RechargeTypes.onDeplete.ToString() && this.quantity == 0)
			{
				Logger.LogCh(ENERGY_LOG_CHANNEL, "Restarting Recharge Timer on deplete");
				this.SetRechargeTime(ServerTime.GetInstance().GetCurrentTimeLong());
			}
		}
	}

	public void ConsiderRecharging()
	{
		// A recharge is attempted only when the current interval has ended and the pool is below
		// its cap; with no running timer, GetEndTime is MaxValue, so this never fires.
		if (this.template != null && this.GetEndTime() < ServerTime.GetInstance().GetCurrentTime() && this.quantity < this.template.maxCount)
		{
			this.DoRecharge();
		}
	}

	private DateTime GetEndTime()
	{
		if (!this._cachedEndTime.HasValue)
		{
			this._cachedEndTime = this.CalculateEndTime();
		}
		
		return this._cachedEndTime.HasValue ? this._cachedEndTime.Value : DateTime.MaxValue;
	}
	
	private void ClearCachedEndTime()
	{
		this._cachedEndTime = default(DateTime?);
	}

	private DateTime CalculateEndTime()
	{
		List<EnergyScaleTemplate> energyScales = null;
		var startTime = DateTime.MinValue;

		// Only use the advanced version if we are in a territory war
		UserProfile profile = GameManager.instance.profile;
		// Energy scales apply only when the profile has a clan war with territory state whose war
		// template is found; otherwise the plain recharge time is added to the start time.
		if (profile != null)
		{
			ClanWar warInfo = profile.GetClanWar ();
			if (warInfo != null && warInfo.TerritoryState != null)
			{
				TerritoryWarTemplate warTemplate = warInfo.TerritoryState.FindTerritoryWarTemplate();
				if (warTemplate != null)
				{
					// Load the scale templates
					energyScales = TerritoryWarHelper.GetEnergyScalesForTemplate(warTemplate);

					// Set the war start time
					startTime = warInfo.StartTime;
				}
			}
		}

		if (this.rechargeStartTime != 0 && this.template != null)
		{
			if (energyScales == null || energyScales.Count == 0)
			{
				// Quickly return the simple timespan calc for energies outside of the scale calc
				return DateUtils.UnixTimeStampToDateTime(this.rechargeStartTime).AddSeconds(this.template.rechargeTimeSeconds);
			}
			else
			{
				return EnergyScaleAlgorithm.CalculateScaledEndTime(
					DateUtils.UnixTimeStampToDateTime(this.rechargeStartTime),
					startTime,
					energyScales,
					this.template.rechargeTimeSeconds);
			}
		}
		else
		{
			return DateTime.MaxValue;
		}
	}

	private void DoRecharge()
	{
		UserProfile profile = GameManager.instance.profile;
		if (profile != null)
		{
			// The command runs only for an active clan war whose id equals this state's warId, so
			// energy tied to another war is not recharged here.
			ClanWar clanWar = profile.GetClanWar ();
		
			// Right now only territory wars recharge offline
			if (clanWar != null && clanWar.Status == ClanWarStatusTO.ACTIVE && clanWar.id == this.warId)
			{
				Logger.LogCh(ENERGY_LOG_CHANNEL, "Executing recharge energy command");
				var command = new RechargeEnergyCommand(this);
				command.execute();
			}
		}
	}
	
	public void ApplyRecharge()
	{
		if (this.template != null)
		{
			// Each pass adds one interval's rechargeNumber, caps it at maxCount and sets the next
			// start from the last end time. Example: a 600-second interval started at T, now T+25
			// min, quantity 3 of 5, rechargeNumber 1: the passes end at T+10 and T+20 min, giving
			// 5, and the loop stops at the cap.
			while (this.quantity < this.template.maxCount && this.GetEndTime() < ServerTime.GetInstance().GetCurrentTime())
			{
				Logger.LogCh(ENERGY_LOG_CHANNEL, "Applying energy recharge - adding " + this.template.rechargeNumber + " to " + this.quantity);
				this.quantity += this.template.rechargeNumber;
				if (this.quantity > this.template.maxCount)
				{
					this.quantity = this.template.maxCount;
				}
				
				// It will force it to restart automatically next time
				this.SetRechargeTime(DateUtils.DateTimeToUnixMSTimestamp(this.GetEndTime()));
			}
			
			// When maxed out, it will reset the recharge counter
			if (this.quantity == template.maxCount)
			{
				// At full quantity, the timer is reset to zero so the next spend can start a fresh
				// interval.
				this.SetRechargeTime(0);
			}
		}
	}
	
	// Time until the next recharge
	public TimeSpan GetTimeUntilRecharge()
	{
		// With no running timer, the wait is reported as zero rather than derived from the
		// MaxValue end time.
		if (this.rechargeStartTime == 0)
		{
			return  TimeSpan.Zero;
		}
		
		return this.GetEndTime() - ServerTime.GetInstance().GetCurrentTime();
	}
	
	public static EnergyState CreateForNewTerritoryWar(string warTemplateId, string warId)
	{
		List<TerritoryWarTemplate> warTemplates = GameManager.instance.gameConfig.territoryWars;
		// Uses the first war template with a matching id. An empty energy id returns null at once
		// without logging, while an energy id with no matching template keeps scanning and ends in
		// the error below.
		foreach (TerritoryWarTemplate warTemplate in warTemplates)
		{
			if (warTemplate != null && warTemplate.id == warTemplateId)
			{
				var energyTemplateId = warTemplate.energy;
				if (!String.IsNullOrEmpty(energyTemplateId))
				{
					List<EnergyTemplate> energyTemplates = GameManager.instance.gameConfig.energy;
					foreach (EnergyTemplate energyTemplate in energyTemplates)
					{
						if (energyTemplate.id  == energyTemplateId)
						{
							EnergyState state = new EnergyState();
							state.InitFromTemplate(energyTemplate);
							state.warId = warId;
							return state;
						}
					}
				}
				else 
				{
					// Early out if no templates
					return null;
				}
			}
		}

		Logger.ErrorCh("config", ErrorCode.TW_INIT_ENERGY_ERROR, "Tried to init energy at start of territory war with template " + warTemplateId + " but could not find template"); 
		return null;
	}

	public bool HasWarId(string id)
	{
		return this.warId == id;
	}

	public string GetWarId()
	{
		return this.warId;
	}

	public bool CanSpend()
	{
		if (this.template != null)
		{
			return this.quantity >= this.template.spendingNumber;
		}

		return false;
	}

	public void SetRechargeTime(long t)
	{
		this.ClearCachedEndTime();
		this.rechargeStartTime = t;
		Logger.LogCh(ENERGY_LOG_CHANNEL, "Setting energy recharge start time to " + t + " (" + DateUtils.UnixTimeStampToDateTime(t) + ")");
	}

	public int GetCap()
	{
		if (this.template != null)
		{
			return this.template.maxCount;
		}

		return 0;
	}

	public TimeSpan GetTimeUntilFullRecharge()
	{
		// Starts from the next unit's end time and adds one interval per remaining unit. Example:
		// quantity 2, cap 5: the first end time covers unit 3, and the loop adds intervals for
		// units 4 and 5. A MaxValue end time stops the loop.
		int i = this.quantity;
		var endTime = this.GetEndTime();
		i++;
		for(; i < this.GetCap() && endTime != DateTime.MaxValue; i++)
		{
			endTime = this.GetEnergyChargeTimeStartingAt(endTime);
		}

		// Check for it being longer than the war time
		var war = GameManager.instance.profile.GetClanWar();
		// TimeSpan.MinValue marks a full recharge that would finish after the current clan war
		// ends.
		if (war != null && endTime > war.EndTime)
		{
			return TimeSpan.MinValue;
		}

		return endTime - ServerTime.GetInstance().GetCurrentTime();
	}

	// Non-destructive
	private DateTime GetEnergyChargeTimeStartingAt(DateTime startTime)
	{
		List<EnergyScaleTemplate> energyScales = null;
		var warStartTime = DateTime.MinValue;

		// Only use the advanced version if we are in a territory war
		UserProfile profile = GameManager.instance.profile;
		if (profile != null)
		{
			ClanWar warInfo = profile.GetClanWar ();
			if (warInfo != null && warInfo.TerritoryState != null)
			{
				TerritoryWarTemplate warTemplate = warInfo.TerritoryState.FindTerritoryWarTemplate();
				if (warTemplate != null)
				{
					// Load the scale templates
					energyScales = TerritoryWarHelper.GetEnergyScalesForTemplate(warTemplate);
					
					// Set the war start time
					warStartTime = warInfo.StartTime;
				}
			}
		}

		// Makes the same scaling choice as CalculateEndTime, but from a given start time and
		// without touching the cache, so GetTimeUntilFullRecharge can chain intervals.
		if (this.template != null)
		{
			if (energyScales == null || energyScales.Count == 0)
			{
				// Quickly return the simple timespan calc for energies outside of the scale calc
				return startTime.AddSeconds(this.template.rechargeTimeSeconds);
			}
			else
			{
				return EnergyScaleAlgorithm.CalculateScaledEndTime(
					startTime,
					warStartTime,
					energyScales,
					this.template.rechargeTimeSeconds);
			}
		}
		else
		{
			return DateTime.MaxValue;
		}
	}
}
