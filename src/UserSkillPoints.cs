using System;
using System.Collections.Generic;

using UnityEngine;

// Skill Points are equivalent to Character Levels on games.
// You receive them every time you reach a new level worth of Skill Xp, which is determined by the number of Skill Points you already have on the server
// Everyone starts with 1 Skill Point
// Players are limited on how many Skill Points they can currently have depending on the level of their Central Building
// When having the maximum number of Skill Points achievable, players can then upgrade their Central Builidng to unlock further Skill Points

public class UserSkillPoints
{	
	// State when the reports are last generated
	public int PreviousTotalEarnedSkillPoints;
	public int PreviousSkillXp;

    // information gotten from server
    // a dictionary which stores the amount of skillXp required for a character level (skillpoint ie getting a skill point). This is gotten from the server
    // SkillPointCosts is a dictionary that has the Key as being the skill point and the Value as being skillPointValue
    // skillPointValue is the total amount of skill xp required to reach that new skill point
    // IMPORTANT note*** this is not per battle, you have to accumulate xp over multiple battles. this is gotten from the server
    public int SkillPointsAvailable;
    public int SkillPointsSpent;

	// How Skill Xp (earned from the battles as attacker) relates to Skill Points
	// How many 'skill xp' (as part of the data sent the from server) the player has
	// is used for checking if player leveled up ie has accumulated enough xp to earn a new skill point and calculating the remaining skill xp until the next point
	public int SkillXp;
	public Dictionary<int, int> SkillPointCosts;
    
	TileEntity kamiTree;

    public PersonalPerkRepository PerkRepository { private get; set; }

	int maxSkillPoint;

    public void PopulateFromTransferObject(com.torvinex.panda.proto.ProfileTO to)
    {
        // sets player skill points from server equal to total skill points
        SkillPointsAvailable = to.skillPointsAvailable;
        SkillPointsSpent = to.skillPointsSpent;
        SkillXp = to.skillXp;
    }

    // writes the skill points data to the transfer object
    public void PopulateToTransferObject(com.torvinex.panda.proto.ProfileTO to)
    {
        to.skillPointsAvailable = SkillPointsAvailable;
        to.skillPointsSpent = SkillPointsSpent;
        to.skillXp = SkillXp;
    }

	/// <summary>
	/// Records the totals before the battle into the outcome first, so the report shows before and
	/// after even when no xp could be earned.
	/// </summary>
	public void ProcessBattleOutcomeAsAttacker(BattleOutcome outcome)
	{
		// Spent points count as earned, so spending a point does not change which cost applies
		// next.
		PreviousTotalEarnedSkillPoints = GetTotalEarnedSkillPoints();
		PreviousSkillXp = SkillXp;

		outcome.attackerSkillPointsBefore = PreviousTotalEarnedSkillPoints;
		outcome.attackerSkillXpBefore = PreviousSkillXp;

		// When the central building is missing, upgrading, or its cap is reached, the earned xp is
		// dropped entirely rather than banked.
		if (CanEarnMoreSkillPoints())
        {
			// Xp carries over between battles; each loop pass below spends the cost of one point,
			// so one large reward can grant several points.
			SkillXp += outcome.skillXpEarned;

            // while skillXp is greater than the skill xp needed for the next point, earn a skill point
			while (SkillXp > GetMaxSkillXpForNextSkillPoint() && GetMaxSkillXpForNextSkillPoint() > 0)
            {
				SkillXp -= GetMaxSkillXpForNextSkillPoint();
				SkillPointsAvailable++;

				// The cap is checked after each point, so the building's maxSkillPoints bounds how
				// many points one battle can grant.
				if (!CanEarnMoreSkillPoints())
                {
					// always reset the xp to 0 for the next level, so that the player does not level-up infinitely on a single upgrade
					SkillXp = 0;
				}
			}
        }

		outcome.attackerSkillPointsAfter = GetTotalEarnedSkillPoints();
		outcome.attackerSkillXpAfter = SkillXp;
	}

    // returns true when no cost is defined for the next skill point
    public bool IsMaxSkillPoint()
    {
        // With no costs loaded this reports the maximum as reached.
        if (SkillPointCosts.Count > 0)
        {
            int nextPoint = GetTotalEarnedSkillPoints() + 1;
            if (SkillPointCosts.ContainsKey(nextPoint))
                return false;
        }
        return true;
    }

    // total skill points is equal to all the skill points user has acquired and has to spend
    public int GetTotalEarnedSkillPoints()
    {
        return SkillPointsAvailable + SkillPointsSpent;
    }

    // if the maximum skill points have not been calculated then calculate it
    public int GetMaxSkillPoint()
    {
        // Zero doubles as "not yet computed", so an empty cost table is rescanned on every call
        // and returns 0; the cached value is not refreshed if SkillPointCosts is replaced later.
        if (maxSkillPoint == 0) // if maxSkillPoint has been calculated then it is a positive, skip
        { 
            foreach (var pair in SkillPointCosts)
            {
                if (pair.Key > maxSkillPoint)
                {
                    maxSkillPoint = pair.Key;
                }
            }
        }

        return maxSkillPoint;
    }

    // this should give a number between 0 - 1 to show the progress of the fill bar in our UI
    public float GetSkillXpPercentageComplete()
    {
        float totalSkillXp = SkillXp;
        float maxSkillXp = GetMaxSkillXpForNextSkillPoint(); // gets the amount of skill xp required for a character level
        // Max(1, ...) keeps the division defined when no cost exists for the next point, and the
        // clamp keeps the bar within 0 to 1.
        return Mathf.Clamp01(totalSkillXp / Mathf.Max(1, maxSkillXp));
    }

    public float GetSkillXpPercentageComplete(int skillPoint, int sillXp)
    {
        float totalSkillXp = sillXp;
        // The cost looked up is for the point after skillPoint, matching
        // GetMaxSkillXpForNextSkillPoint when skillPoint is the current total.
        float maxSkillXp = GetSkillXpRequiredForSkillPoint(skillPoint + 1); // gets the amount of skill xp required for a character level
        return Mathf.Clamp01(totalSkillXp / Mathf.Max(1, maxSkillXp));
    }

    public void ResetSkillPoints()
    {
        // Resetting moves every spent point back to available, so the earned total and the next
        // cost stay the same.
        PerkRepository.Clear();
        SkillPointsAvailable += SkillPointsSpent;
        SkillPointsSpent = 0;

        Dictionary<string, object> reportValues = new Dictionary<string, object>();
		reportValues["xp_remain"] = GetRemainingSkillXpUntilNextSkillPoint();
		reportValues["skill_level"] = GetTotalEarnedSkillPoints();
        reportValues["skill_balance"] = SkillPointsAvailable;
        
        Analytics.TrackEvent("skill.reset", reportValues);
    }

    public int GetRemainingSkillXpUntilNextSkillPoint()
    {
        // Can be negative when no cost is defined for the next point, since that cost is returned
        // as 0.
        return GetMaxSkillXpForNextSkillPoint() - SkillXp;
    }

    // returns the skill xp required to reach the next skill point
    public int GetMaxSkillXpForNextSkillPoint()
    {
        int nextSkillPoint = GetTotalEarnedSkillPoints() + 1;
        return GetSkillXpRequiredForSkillPoint(nextSkillPoint);
    }

    // returns the amount of skillXp required to reach the given skillPoint value
    // ie an acquired a skill point 7
    // need to check if SkillPointCosts has key-value pair of 8 and value 1500
    // meaning from skill point 7 -> 8, the amount of skill xp required is 1500
    public int GetSkillXpRequiredForSkillPoint(int skillPoint)
    {
        // SkillPointCosts is a dictionary that stores the keys as skill points and the value as the skill xp required to level up from a skill point
        if (SkillPointCosts.Count > 0)
        {
            if (SkillPointCosts.ContainsKey(skillPoint))
            {
                return SkillPointCosts[skillPoint];
            }
            else
            {
                String info = "UserSkillPoints.SkillPointCosts does not contain key " + skillPoint;
                Logger.DebugCh("SkillPoints", info);
            }
        }
        // A missing key is only logged; callers treat 0 as "no further point".
        return 0;
    }

    // returns a boolean, true if player can still acquire more skill points
    // false if maximum skill points have been acquired, wait for level up
    // this is determined by the maximum number of points 
    public bool CanEarnMoreSkillPoints()
    {
        // if there is a kami tree on game grid and the tree is not upgrading, as long as the tree is not being upgrade, you can earn new skill points from having your tree fight
        bool canEarnMoreSkillPoints = false;
        // A null kamiTree means no central building has finished building since this object was
        // created, so nothing can be earned.
        if (kamiTree != null && !kamiTree.StructureComponent.IsUpgrading)
        {
            BuildingTemplate kamiTreeTemplate = kamiTree.template as BuildingTemplate;
            // The cap comes from the building's current template, so earning resumes only after an
            // upgrade raises maxSkillPoints.
            int maxSkillPoint = kamiTreeTemplate.maxSkillPoints;
            bool isUpgradingLevel = kamiTree.StructureComponent.IsUpgradingLevel;

            if (maxSkillPoint > GetTotalEarnedSkillPoints() && !isUpgradingLevel)
            {
                canEarnMoreSkillPoints = true;
            }
        }

        return canEarnMoreSkillPoints;
    }

    public bool CanUpgradeBuilding()
    {
        bool upgradeAvailable = false;

        // if kamitree exists on tile and tree is not doing an upgrade
        if (kamiTree != null && !kamiTree.StructureComponent.IsUpgrading)
        {
            BuildingTemplate kamiTreeTemplate = kamiTree.template as BuildingTemplate;
            int maxSkillPoint = kamiTreeTemplate.maxSkillPoints;

            // upgrade is available if you have reached the max skill points or if the maxSkillPoint on theh current level tree is negative meaning player is able to upgrade the level
            // giving the player access to more skill points on the higher level tree
            if (GetTotalEarnedSkillPoints() >= maxSkillPoint || maxSkillPoint <= 0)
            {
                upgradeAvailable = true;
            }
        }

        return upgradeAvailable;
    }

    public void OnFinishBuildOrUpgrade(TileEntity entity)
    {
        // Only entities tagged as the central building are kept; other finished buildings are
        // ignored.
        if (entity.template.HasTag(EntityTemplateTags.kamiTree))
        {
            kamiTree = entity;
        }
    }

    public bool DoesPlayerOwnKamiTree()
    {
        return kamiTree != null && kamiTree.template.HasTag(EntityTemplateTags.kamiTree) && !kamiTree.StructureComponent.IsUpgrading;
    }

    public bool HasSkillXpChangedInSession()
    {
        return SkillXp != PreviousSkillXp;
    }
    
    public int SkillPointsEarnedInSession()
    {
        // Only meaningful after ProcessBattleOutcomeAsAttacker has set the previous total; before
        // that the previous total is 0.
        return GetTotalEarnedSkillPoints() - PreviousTotalEarnedSkillPoints; // subtract to get the skill points earned since PreviousTotalEarnedSkillPoints was set (earlier)
    }

}

public class UserXPLevel
{
	// is changed only in this file, not outside of this file
	public int Level { get; private set; }

	public int XP { get; private set; }

    public event System.Action OnXPLevelChanged;
    public UserXPLevel()
    {
        Level = 1;
    }

    public void PopulateFromTransferObject(com.torvinex.panda.proto.ProfileTO to)
    {
        Level = to.level;
        // The server level is clamped to at least 1, the same start value the constructor uses.
        if (Level < 1)
        {
            Level = 1;
        }
        XP = to.xp;
    }

	// writes the level and xp to the transfer object so the user can save their current progress on the server
    public void PopulateToTransferObject(com.torvinex.panda.proto.ProfileTO to)
    {
        to.level = Level;
        to.xp = XP;
    }

    public void PopulateFromPlayerTournamentTO(com.torvinex.panda.proto.PlayerTournamentTO to)
    {
        // Tournament data carries no xp, so xp starts from zero there.
        XP = 0;
        Level = to.level;
    }

	public com.torvinex.panda.proto.XPLevel XPLevel
	{
		get { return GameManager .instance.gameConfig.GetXPLevel(Level); }
	}

	 //Checks if the user has enough XP to level up
	public bool CanLevelUp()
	{
        com.torvinex.panda.proto.XPLevel next = GetNextXPLevel();
        // A null next level means the configured table has ended and leveling stops.
        if (next == null)
        {
            return false;
        }

		return XP >= next.xpRequired;
	}

	public void LevelUp()
	{
		// Raises one level per call; callers call again while CanLevelUp holds, since leftover xp
		// may cover further levels.
		if (CanLevelUp())
		{
			// Xp is stored relative to the current level, so the required amount is subtracted
			// rather than kept as a running total.
			XP -= GetNextXPLevel ().xpRequired;
			Level ++;
            
            if (OnXPLevelChanged != null)
                OnXPLevelChanged();

            
            Dictionary<string, object> reportValues = new Dictionary<string, object>();
            reportValues.Add("level", Level);
            Analytics.TrackEvent("UserPropChange.Level", reportValues);
			Analytics.TrackEvent("user_level_" + Level);

            // Check if user is a target for surveys and show survey if he is - top priority
            SurveyHandler.GetInstance().ConsiderShowingSurvey(SurveyHandler.SurveyTrigger.LevelUpTrigger, Level);
		}
		else
		{
			Logger.Error(
                ErrorCode.GAMELOGIC_ERROR,
                "Trying to level up while you shouldn't be able to. current lvl:",
                Level,
                "current xp:",
                XP);
		}
	}


	//Adds an amount to the stored in XP
	public void AddXP(int amount)
	{
		XP += amount;

		// Listeners are only told about nonzero changes; no level check happens here.
		if (amount != 0 && OnXPLevelChanged != null)
            OnXPLevelChanged();
	}

    // returns the XPLevel of the level after the current one, used by CanLevelUp() and LevelUp()
	 public com.torvinex.panda.proto.XPLevel GetNextXPLevel()
	{
		return GameManager.instance.gameConfig.GetXPLevel(Level + 1);
	}
}
