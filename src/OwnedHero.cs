/*
 * Holds one player-owned hero's type and level plus two timers, a pending recharge end and a
 * pending upgrade end, each null when idle. It loads from and saves to the HeroTO message, where 0
 * stands for an unset timer. An upgrade runs as StartUpgrading, then repeated
 * ConsiderFinishingUpgrade calls that raise the level once server time passes the end. Paying to
 * skip only moves or clears a timer through a command followed by the matching Do method. Level
 * and timer changes raise FireStatusChangeEvent, except DoPayToSkipUpgrade.
 */
using System;
using UnityEngine;

public class OwnedHero {
    private string heroType;
    private int heroLevel;
	/// <summary>
	/// Moment the hero is back to full health; null means no recharge is pending.
	/// </summary>
	private DateTime? fullRechargeTime;
    private DateTime? finishUpgradingTime;
    /// <summary>
    /// Full duration of the running upgrade, taken from the next level's template; 0 when not
    /// upgrading.
    /// </summary>
    private int secondsToUpgrade;
    public event Action OnHeroStatusChanged;
	/// <summary>
	/// Remaining recharge seconds at the moment the timer was set or loaded; not updated as time
	/// passes.
	/// </summary>
	private int initialFullRechargeTimeSeconds;
	
    public OwnedHero(string type) {
        this.heroType = type;
        this.heroLevel = 1;
    }

    /// <summary>
    /// A zero timestamp in the message means the timer is unset. For a pending recharge the
    /// remaining seconds are measured against current server time, so a hero loaded with 300
    /// seconds left stores 300, and an end already past gives a negative value.
    /// </summary>
    public OwnedHero(com.torvinex.panda.proto.HeroTO to) {
        this.heroType = to.type;
        this.heroLevel = to.level;
        if(to.rechargeFinishTime != 0) {
            fullRechargeTime = DateUtils.UnixTimeStampToDateTime(to.rechargeFinishTime);
			int fullRechargeUnixSeconds = DateUtils.DateTimeToUnixMSTimestampSeconds(fullRechargeTime.Value);
			int nowUnixSeconds = DateUtils.DateTimeToUnixMSTimestampSeconds(ServerTime.GetInstance().GetCurrentTime());
			initialFullRechargeTimeSeconds = fullRechargeUnixSeconds - nowUnixSeconds;
        } else {
            fullRechargeTime = null;
			initialFullRechargeTimeSeconds = 0;
        }
        if(to.upgradeFinishTime != 0L) {
            finishUpgradingTime = DateUtils.UnixTimeStampToDateTime(to.upgradeFinishTime);

            // The duration comes from the level being upgraded to; if config has no such template,
            // secondsToUpgrade keeps its default of 0.
            com.torvinex.panda.proto.HeroTemplate nextLevelTemplate = GetNextLevelTemplate();
            if(nextLevelTemplate != null)
            {
                secondsToUpgrade = nextLevelTemplate.upgradeTime;
            }
        } else {
            finishUpgradingTime = null;
            secondsToUpgrade = 0;
        }
    }
    public com.torvinex.panda.proto.HeroTemplate GetTemplate() {
		return GameManager.instance.gameConfig.FindHeroByTypeAndLevel(this.heroType, heroLevel);
    }
    /// <summary>
    /// Inverse of the TO constructor: unset timers are written as 0 so that loading the message
    /// again leaves them null.
    /// </summary>
    public com.torvinex.panda.proto.HeroTO PopulateToTO() {
        com.torvinex.panda.proto.HeroTO to = new com.torvinex.panda.proto.HeroTO();
        to.type = this.heroType;
        to.level = heroLevel;
        if(fullRechargeTime != null) {
            to.rechargeFinishTime = DateUtils.DateTimeToUnixMSTimestamp(fullRechargeTime.Value);
        } else {
            to.rechargeFinishTime = 0;
        }
        if(finishUpgradingTime != null) {
            to.upgradeFinishTime = DateUtils.DateTimeToUnixMSTimestamp(finishUpgradingTime.Value);
        } else {
            to.upgradeFinishTime = 0;
        }
        return to;
    }
    /// <summary>
    /// After logging, falls back to the marker INVALID_HERO when config has no template for this
    /// type and level, so callers get a string rather than null.
    /// </summary>
    public string GetHeroId() {
		com.torvinex.panda.proto.HeroTemplate currentLevelTemplate = this.GetTemplate();
		if (currentLevelTemplate != null) {
			return currentLevelTemplate.id;
		}
		else {
			Logger.ErrorCh("config", ErrorCode.HERO_ERROR, "Hero template not found: " + this.heroType + " level " + heroLevel);
			return "INVALID_HERO";
		}
    }
    public Cost GetCostToSkipHeal() {
        if(fullRechargeTime != null) {
            TimeSpan timeUntilRecharge = fullRechargeTime.Value - ServerTime.GetInstance().GetCurrentTime();
            
            // Only give a cost if we still have time left before the hero is recharged
            if(timeUntilRecharge > TimeSpan.Zero) {
                // Remaining time is truncated to whole seconds, so 90.7 seconds is priced as 90;
                // an expired or missing timer costs 0 Gas.
                return HeroRechargeAlgorithm.GetCostForTimeToRechargeHero((int)timeUntilRecharge.TotalSeconds);
            }
        }
        return new Cost(0, ResourceTypes.Gas);
    }

    public string GetHeroType() {
        return this.heroType;
    }

    /// <summary>
    /// No timer counts as charged; otherwise the hero is charged only strictly after the end time.
    /// </summary>
    public bool IsFullyCharged() {
        if(this.fullRechargeTime != null) {
            return fullRechargeTime.Value < ServerTime.GetInstance().GetCurrentTime();
        }
        return true;
    }

    public bool IsCurrentlyUpgrading() {
        return this.finishUpgradingTime != null;
    }

    /// <summary>
    /// Does nothing while an upgrade runs or when no next level exists. The command is executed
    /// with the next level's price before the timer starts; an upgradeTime of 3600 sets the end one
    /// hour after current server time.
    /// </summary>
    public void StartUpgrading() {
        if(!IsCurrentlyUpgrading()) {
            com.torvinex.panda.proto.HeroTemplate nextLevelTemplate = GetNextLevelTemplate();
            
            if(nextLevelTemplate != null) {
                StartUpgradingHeroCommand cmd = new StartUpgradingHeroCommand(this, GetCostToUpgrade());
                cmd.execute();
                this.finishUpgradingTime = ServerTime.GetInstance().GetCurrentTime().AddSeconds(nextLevelTemplate.upgradeTime);
                this.secondsToUpgrade = nextLevelTemplate.upgradeTime;
                this.FireStatusChangeEvent();
            }
        }
    }

    public bool CanUpgrade() {
        return GetNextLevelTemplate() != null && !IsCurrentlyUpgrading();
    }
    
    private com.torvinex.panda.proto.HeroTemplate GetNextLevelTemplate() {
        return GameManager.instance.gameConfig.FindHeroByTypeAndLevel(this.heroType, this.heroLevel + 1);
    }

    private Cost GetCostToUpgrade() {
        com.torvinex.panda.proto.HeroTemplate heroTemplate = GetNextLevelTemplate();

        if(heroTemplate != null) {
            int cost = heroTemplate.upgradePrice;
            ResourceTypes resourceType = ResourceTypesUtil.ResourceFromString(heroTemplate.upgradeResource);
            return new Cost(cost, resourceType);
        } else {
            return new Cost(0, ResourceTypes.Gas);
        }
    }

    /// <summary>
    /// Finishes only once server time is strictly past the end; the command runs first, then
    /// FinishUpgrade raises the level locally. Returns true only on the call that completed the
    /// upgrade.
    /// </summary>
    public bool ConsiderFinishingUpgrade() {
        if(IsCurrentlyUpgrading()) {
            DateTime? currentValue = this.finishUpgradingTime;
            if(currentValue != null && ServerTime.GetInstance().GetCurrentTime() > currentValue.GetValueOrDefault()) {
                FinishUpgradingHeroCommand cmd = new FinishUpgradingHeroCommand(this);
                cmd.execute();
                this.FinishUpgrade();
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A zero or negative recharge duration leaves any existing timer and stored seconds unchanged
    /// and fires no event.
    /// </summary>
    public void SetPostBattleHealth(int healthRemaining) {
        int secondsToRecharge = HeroRechargeAlgorithm.GetNumberOfSecondsToRecharge(this.GetTemplate(), healthRemaining);
        if(secondsToRecharge > 0) {
            this.fullRechargeTime = ServerTime.GetInstance().GetCurrentTime().AddSeconds(secondsToRecharge);
			this.initialFullRechargeTimeSeconds = secondsToRecharge;
                
            this.FireStatusChangeEvent();
        }
    }
    
    public TroopTemplate GetTroopTemplate() {
        com.torvinex.panda.proto.HeroTemplate currentLevelTemplate = this.GetTemplate();
        if(currentLevelTemplate != null) {
            return GameManager.instance.gameConfig.getTroopTemplate(currentLevelTemplate.troopTemplateId, true);
        }
        return null;
    }

    /// <summary>
    /// Not clamped: once the end time has passed, the result is negative.
    /// </summary>
    public TimeSpan GetTimeUntilRecharge() {
        if(fullRechargeTime != null) {
            return fullRechargeTime.Value - ServerTime.GetInstance().GetCurrentTime();
        } else {
            return TimeSpan.Zero;
        }
    }
    
    public TimeSpan GetTimeUntilFinishedUpgrade() {
        if(finishUpgradingTime != null) {
            return finishUpgradingTime.Value - ServerTime.GetInstance().GetCurrentTime();
        } else {
            return TimeSpan.Zero;
        }
    }
    /// <summary>
    /// The skip price is computed at call time; clearing the timer happens in DoPayToSkipHeal.
    /// </summary>
    public void PayToSkipHeal() {
        SkipHeroRechargeCommand cmd = new SkipHeroRechargeCommand(this, GetCostToSkipHeal());
        cmd.execute();
    }

    public void DoPayToSkipHeal() {
        fullRechargeTime = null;
        FireStatusChangeEvent();
    }

    public void PayToSkipUpgrade() {
        SkipUpgradingHeroCommand cmd = new SkipUpgradingHeroCommand(this, GetCostToSkipUpgrade());
        cmd.execute();
    }

    public Cost GetCostToSkipUpgrade() {
        if(finishUpgradingTime != null) {
            System.TimeSpan timeUntilFinish = finishUpgradingTime.Value - ServerTime.GetInstance().GetCurrentTime();
            
            // Only give a cost if we still have time left before the hero is finished upgrading
            if(timeUntilFinish > TimeSpan.Zero) {
                // Skipping an upgrade is priced in Premium through TimeCostAlgorithm, unlike
                // skipping a heal.
                return new Cost(TimeCostAlgorithm.GetCostForTime((int)timeUntilFinish.TotalSeconds), ResourceTypes.Premium);
            }
        }
        return new Cost(0, ResourceTypes.Gas);
    }

    /// <summary>
    /// The level rises by one and both timers are cleared, so a hero leaves an upgrade fully
    /// charged.
    /// </summary>
    private void FinishUpgrade() {
        this.heroLevel++;
        this.finishUpgradingTime = null;
        this.secondsToUpgrade = 0;
        this.fullRechargeTime = null;
        
        SoundEngine.PostEvent("researchtraining_finish");

        FireStatusChangeEvent();
    }

    /// <summary>
    /// Only pulls the end time to now and fires no event; the level rises on a later
    /// ConsiderFinishingUpgrade call once server time is past that moment.
    /// </summary>
    public void DoPayToSkipUpgrade() {
        this.finishUpgradingTime = ServerTime.GetInstance().GetCurrentTime();
    }

    /// <summary>
    /// Local subscribers are notified first, then the profile if one is loaded.
    /// </summary>
    private void FireStatusChangeEvent() {
        if(OnHeroStatusChanged != null) {
            OnHeroStatusChanged();
        }
        if(GameManager.instance.profile != null) {
            GameManager.instance.profile.FireStateChangeForHero(this);
        }
    }

    public int GetHeroLevel() {
        return heroLevel;
    }
    
    public int GetTotalSecondsForUpgrade() {
        return secondsToUpgrade;
    }
    
    public int GetInitialFullRechargeTimeSeconds() {
        return initialFullRechargeTimeSeconds;
    }

    /// <summary>
    /// A hero can fight only when no recharge is pending and no upgrade is running.
    /// </summary>
    public bool IsAvailableForBattle() {
        return IsFullyCharged() && !IsCurrentlyUpgrading();
    }
}
