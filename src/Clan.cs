/*
 * Client-side model of one clan, holding its identity, settings, recruitment, member list, level,
 * war and contest state, and keeping them in step with server transfer objects. Full data arrives
 * through InitFromTO, lighter data through InitFromLeaderboardTo or InitFromRivalTO, and
 * notification handlers then patch fields and members in place, raising OnClanFlagChanged or
 * OnMemberWarPointsChanged. LoadDetails queues callbacks behind a single GetClan command, whose
 * success handler reruns InitFromTO before draining the queue. Static helpers build localised
 * strings for clan type and war statistics. The constructor creates ClanWar and default settings,
 * which several members read without a null check.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public class Clan
{
	// Properties from the server model
	public	string			clanId;
	public	string			clanName;
	
	// Clan settings
	public AllianceSettings	ClanSettings;
	public ClanRecruitmentTO	ClanRecruitment;
	
	/// <summary>
	/// Clan-wide honour total: taken from clanTo.trophies or the leaderboard score, replaced by
	/// trophy-change notifications and raised by AddPointsFromOwnBattle.
	/// </summary>
	private int				honourPoints;
	/// <summary>
	/// Id of the last war a ValidateEndOfWarCommand was sent for; ClanWarShouldEnd compares against
	/// it so one war is nudged at most once per Clan instance.
	/// </summary>
	private string			haveNudgedFinishWar;
	/// <summary>
	/// Id of the last contest a ValidateEndOfContestCommand was sent for, checked in
	/// NudgeServerToFinishWarOrContestIfRequired so each contest is nudged once.
	/// </summary>
	private string			haveNudgedFinishContest;

	/// <summary>
	/// GetMembers returns this live list, so callers that edit it change the clan; InitFromTO and
	/// InitWithDebugData replace the whole list.
	/// </summary>
	private List<ClanMember> clanMembers = new List<ClanMember>();

	/// <summary>
	/// DateTime.MinValue means the member list has never been loaded from the server; LoadedMembers
	/// uses this stamp for its cache expiry.
	/// </summary>
	private DateTime			MembersLoadedTime = DateTime.MinValue;
	/// <summary>
	/// Null when no detail fetch is in flight; a non-null list means a GetClan request is pending
	/// and later LoadDetails calls join it.
	/// </summary>
	private List<fetchedClanDetailsDelegate> 	loadDetailCallbacks;
	/// <summary>
	/// Stays null until InitFromTO or SetWarChest supplies a chest; read by
	/// GetWarChestResourceAmount and copied out by PopulateToTO.
	/// </summary>
	private List<ResourceChestTO>				warChest;
	
	// Associated Castle Level by the clan
	public int TotalCastleLevel;
	
	/// <summary>
	/// Level starts at 1, and ClanWar and settings with an empty flag exist before any server data,
	/// so the war properties and flag methods can run straight away.
	/// </summary>
	public Clan()
	{
		this.Level = 1;
		this.ClanWar = new ClanWar();
		this.ClanSettings = new AllianceSettings(null);
		this.ClanSettings.flagSetting = new FlagSettings(null);
	}

	// Events
	public event Action OnClanFlagChanged;
	public event Action OnMemberWarPointsChanged;

	// Properties
	public int Level { get; private set; }
	public int XP { get; private set; }
	public ClanWar ClanWar { get; private set; }
	public ActiveAllianceContest ActiveContest { get; set; }
	public int WarsWon { get; private set; }
	public int WarsFought { get; private set; }
	public int WarStreak { get; private set; }
	public int WarBestStreak { get; private set; }
	public int ConquestWarsWon { get; private set; }
	public int ConquestWarsFought { get; private set; }
	public int ConquestWarStreak { get; private set; }
	public int ConquestWarBestStreak { get; private set; }
	
	
	
	/// <summary>
	/// Missing settings are treated as a closed clan.
	/// </summary>
	public ClanTypeTO GetClanType()
	{
		if (this.ClanSettings == null)
		{
			return ClanTypeTO.CLAN_TYPE_CLOSED;
		}

		return this.ClanSettings.clanType;
	}
	
	public string GetId()
	{
		return this.clanId;
	}

	public string GetName()
	{
		return this.clanName;
	}

	public List<ClanMember> GetMembers()
	{
		return this.clanMembers;
	}
	
	/// <summary>
	/// Counts every member whose role is not plain member, so leaders and elders both add one.
	/// </summary>
	public int GetCountOfEldersOfLeaders()
	{
		int count = 0;
		foreach (ClanMember member in clanMembers)
		{
			if (member.ClanRole != ClanRoleTO.CLAN_ROLE_MEMBER)
			{
				count++;
			}
		}
		return count;
	}
	
	/// <summary>
	/// Returns the first member with the leader role, or null when none is loaded.
	/// </summary>
	public ClanMember FindLeader()
	{
		return this.clanMembers.Find(m => m.ClanRole == ClanRoleTO.CLAN_ROLE_LEADER);
	}

	public int GetClanHonourPoints()
	{
		return this.honourPoints;
	}

	public void SetClanHonourPoints(int newHonour)
	{
		this.honourPoints = newHonour;
	}
	
	/// <summary>
	/// Changes are indexed by clide; a later entry with the same clide overwrites an earlier one,
	/// and members absent from the notification keep their honour.
	/// </summary>
	public void SetClanTrophyChange(ClanTrophyChangeNotificationTO trophyChange)
	{
		Dictionary<string, ClanMemberTrophyChangeTO> changes = new Dictionary<string, ClanMemberTrophyChangeTO> ();
		foreach(ClanMemberTrophyChangeTO memberTrophy in trophyChange.memberTrophyChange)
		{
			changes[memberTrophy.clide] = memberTrophy;
		}
		foreach (ClanMember member in this.clanMembers)
		{
			if (changes.ContainsKey(member.clide))
			{
				member.honourPoints = changes[member.clide].trophy;
			}
		}
		// The clan total is replaced, not summed from the members.
		this.SetClanHonourPoints(trophyChange.clanTrophy);
	}
	
	public void AddWarPoints(int value)
	{
		if (this.ClanWar != null)
		{
			// Credits the points under this clan's own id; nothing happens without a ClanWar.
			this.ClanWar.AddWarPointsToClan(this.clanId, value);
		}
	}
	
	/* 
     * Clan Levelling functions
     */
	
	public ClanLevel ClanLevel
	{
		get
		{
			// Resolved from the game config on each read, so it follows Level without caching;
			// Level 3 reads config entry 3.
			return GameManager.instance.gameConfig.GetClanLevel(this.Level);
		}
	}
	
	/**
     * Gets the clan level info of the next clan level up
     */
	public ClanLevel NextClanLevel
	{
		get
		{
			// Always asks the config for Level + 1, including at the highest level.
			return GameManager.instance.gameConfig.GetClanLevel(this.Level + 1);
		}
	}
	
	public bool IsInTerritoryWar
	{
		get
		{
			// A territory war is a started clan war that also has territory state, so
			// IsInTerritoryWar being true implies IsInClanWar is true.
			return this.ClanWar.Status == ClanWarStatusTO.CLAN_WAR_STATUS_STARTED && this.ClanWar.TerritoryState != null;
		}
	}

	public bool IsInClanWar
	{
		get
		{
			return this.ClanWar.Status == ClanWarStatusTO.CLAN_WAR_STATUS_STARTED;
		}
	}

	public bool IsInActiveContest
	{
		get
		{
			// A contest with no helper counts as not active, whatever its status.
			return this.ActiveContest != null && this.ActiveContest.helper != null && this.ActiveContest.GetContestStatus() == ContestStatusTO.CONTEST_STATUS_STARTED;
		}
	}

	public void ProcessLevelUpFeed(FeedClanLevelUpItem feed)
	{
		// Stale feeds are ignored: at Level 5 a feed for level 4 changes nothing, while a feed for
		// level 5 still refreshes XP.
		if (this.Level <= feed.Level)
		{
			this.Level = feed.Level;		
			this.XP = feed.XP;
		}
	}
	
	// For Removing a Player
	public void Leave(UserProfile profile)
	{
		// Removes the first member whose clide matches the profile; an unknown profile leaves the
		// list unchanged.
		ClanMember targetMember = null;
		foreach(ClanMember member in clanMembers)
		{
			if (member.clide == profile.clide)
			{
				targetMember = member;
				break;
			}
		}
		
		if (targetMember != null)
		{
			clanMembers.Remove(targetMember);
		}
	}
	
	// For Adding a Player
	public void Join(UserProfile profile)
	{
		// A profile already present by clide is not added again.
		foreach(ClanMember member in clanMembers)
		{
			if (member.clide == profile.clide)
			{
				return;
			}
		}
		
		ClanMember memberToBe = new ClanMember(profile.username, profile.clide, profile.honour, profile.GetClanRole(), profile.Level.Level, profile.troopsDonated, 0, profile.SkillPoints.GetTotalEarnedSkillPoints(), 0);
		
		clanMembers.Add(memberToBe);
	}
	
	/// <summary>
	/// Lighter init from a leaderboard entry: the score becomes honour, and conquest stats, war,
	/// recruitment and members are left as they were.
	/// </summary>
	public void InitFromLeaderboardTo(ClanLeaderboardTO clanTo)
	{
		this.clanId = clanTo.id;
		this.clanName = clanTo.name;
		this.honourPoints = clanTo.score;
		this.WarsWon = clanTo.warsWon;
		this.WarsFought = clanTo.warsFought;
		this.WarStreak = clanTo.warStreak;
		this.WarBestStreak = clanTo.warBestStreak;
		
		this.PopulateClanSettings(clanTo.clanSettings);

		this.Level = clanTo.level;
		// A level of 0 or below from the server is stored as 1.
		if (this.Level <= 0)
		{
			this.Level = 1;
		}
		this.XP = clanTo.xp;
		
		// Existing members are kept; the list is only created if missing.
		if (this.clanMembers == null)
		{
			this.clanMembers = new List<ClanMember>();
		}
	}

	/// <summary>
	/// A win raises the streak and lifts the best if passed: streak 3, best 5 becomes 4/5; two more
	/// wins give 6/6.
	/// </summary>
	public void UpdateWarStatsForWarWon(bool isConquest)
	{
		if (isConquest)
		{
			ConquestWarsFought++;
			ConquestWarsWon++;
			ConquestWarStreak++;
			ConquestWarBestStreak = Math.Max(ConquestWarStreak, ConquestWarBestStreak);
		}
		else
		{
			WarsFought++;
			WarsWon++;
			WarStreak++;
			WarBestStreak = Math.Max(WarStreak, WarBestStreak);
		}
	}
	
	/// <summary>
	/// A loss counts a fight, resets the streak to 0 and keeps the best streak.
	/// </summary>
	public void UpdateWarStatsForWarLost(bool isConquest)
	{
		if (isConquest)
		{
			ConquestWarsFought++;
			ConquestWarStreak = 0;
		}
		else
		{
			WarsFought++;
			WarStreak = 0;
		}
	}
	
	/// <summary>
	/// clanId is assigned first because ClanWar.PopulateFromTO below is given this clan's id.
	/// </summary>
	public void InitFromTO(ClanTO clanTo, List<ClanMemberTO> members, TerritoryWarTO territoryTo = null, ClanWarTO clanWarTo = null, bool forceTw = true)
	{
		this.clanId = clanTo.id;
		this.clanName = clanTo.name;
		this.honourPoints = clanTo.trophies;
		this.WarsWon = clanTo.warsWon;
		this.WarsFought = clanTo.warsFought;
		this.WarStreak = clanTo.warStreak;
		this.WarBestStreak = clanTo.warBestStreak;
		this.TotalCastleLevel = clanTo.totalCastleLevel;
		this.ConquestWarsWon = clanTo.territoryWarsWon;
		this.ConquestWarsFought = clanTo.territoryWarsFought;
		this.ConquestWarStreak = clanTo.territoryWarStreak;
		this.ConquestWarBestStreak = clanTo.territoryWarBestStreak;
		
		this.PopulateClanSettings(clanTo.clanSettings);
		// War data is refreshed only when a clan war TO is supplied; otherwise the current ClanWar
		// is kept.
		if (clanWarTo != null)
		{
			this.ClanWar.PopulateFromTO(clanWarTo, territoryTo, this.clanId, forceTw);
		}
		// A null recruitment TO clears any stored recruitment.
		this.PopulateClanRecruitment(clanTo.clanRecruitment);

		this.Level = clanTo.level;
		if (this.Level <= 0)
		{
			this.Level = 1;
		}
		this.XP = clanTo.xp;
		
		// Merge by clide: an existing ClanMember with a matching clide is updated and reused,
		// others are created, members absent from the list are dropped, and order follows the
		// server list.
		if (members != null && members.Count > 0)
		{
			List<ClanMember> oldClanMembers = clanMembers;
			clanMembers = new List<ClanMember>();
			ClanMember clanMember;
			foreach(ClanMemberTO clanMemberTo in members)
			{
				clanMember = null;
				if (oldClanMembers != null)
				{
					clanMember = oldClanMembers.Find(m => m.clide == clanMemberTo.clide);
					if (clanMember != null)
					{
						clanMember.Set(clanMemberTo);
					}
				}
				
				if (clanMember == null)
				{
					clanMember = new ClanMember (clanMemberTo);
				}
				
				clanMembers.Add (clanMember);
			}
		}
		else if (clanMembers == null)
		{
			// A null or empty members argument keeps the current list, creating one only if none
			// exists.
			this.clanMembers = new List<ClanMember>();
		}
		
		// Any non-null list, even an empty one, counts as a load and stamps the time.
		if (members != null)
		{
			MembersLoadedTime = ServerTime.GetInstance().GetCurrentTime();
		}

		// The contest is replaced only when present with a known id; otherwise the existing
		// ActiveContest is kept.
		if (clanTo.contest != null && ActiveAllianceContest.ContestIdExists(clanTo.contest))
		{
			this.ActiveContest = new ActiveAllianceContest ();
			this.ActiveContest.PopulateFromTO(clanTo.contest);
		}

		if (clanTo.warChest != null)
		{
			// The chest list reference from the TO is stored directly, and only when a chest is
			// sent.
			this.warChest = clanTo.warChest.resources;
		}
	}

	/// <summary>
	/// The cooldown in minutes is converted to milliseconds: with 30 minutes, 1,800,000 is added to
	/// expiryTime. Returns 0 without recruitment or a positive expiry.
	/// </summary>
	public long GetRecruitmentExpiryUnixTime()
	{
		if (ClanRecruitment != null && ClanRecruitment.expiryTime > 0)
		{
			// expiry time + cool down offset
			return ClanRecruitment.expiryTime + (GameManager.instance.gameConfig.globalSettings.recruitmentCoolDownMins * 60 * 1000);
		}

		return 0;
	}

	/// <summary>
	/// Checks run in order (role, member cap, clan type) and the first failure's localised message
	/// is returned; null means recruitment may start.
	/// </summary>
	public string GetStartRecruitmentError(UserProfile profile)
	{
		ClanRoleTO userClanRole = profile.GetClanRole();
		if (userClanRole != ClanRoleTO.CLAN_ROLE_LEADER && userClanRole != ClanRoleTO.CLAN_ROLE_ELDER)
		{
			return Lang.GetString("RecruitStartElderRequired");
		}
		
		// Cap is the float product, e.g. 50 members times 0.8 gives 40, so a clan with 40 members
		// is blocked.
		float cap = GameManager.instance.gameConfig.globalSettings.maxMembersPerClan * GameManager.instance.gameConfig.globalSettings.recruitmentCapClanSize;
		if (this.GetMembers().Count >= cap)
		{
			return Lang.GetString("RecruitStartMemberCapped");
		}
		
		if (this.GetClanType() == ClanTypeTO.CLAN_TYPE_CLOSED)
		{
			return Lang.GetString("RecruitClanClosed");
		}
		return null;
	}
	
	/// <summary>
	/// A null TO keeps the current settings; otherwise a new AllianceSettings replaces the object,
	/// flag settings included.
	/// </summary>
	public void PopulateClanSettings(ClanSettingsTO clanSettings)
	{
		if (clanSettings == null)
		{
			return;
		}
		
		this.ClanSettings = new AllianceSettings(clanSettings);
	}
	
	/// <summary>
	/// Fills a new instance through CopyFrom instead of keeping the caller's object.
	/// </summary>
	public void PopulateClanSettingsFrom(AllianceSettings clanSettings)
	{
		if (clanSettings == null)
		{
			return;
		}
		
		this.ClanSettings = new AllianceSettings(null);
		this.ClanSettings.CopyFrom(clanSettings);
	}
	
	/// <summary>
	/// Copies three fields into a new TO, decoding the message from Base64; a null message becomes
	/// an empty string.
	/// </summary>
	public void PopulateClanRecruitment(ClanRecruitmentTO clanRecruitment)
	{
		if (clanRecruitment != null)
		{
			this.ClanRecruitment = new ClanRecruitmentTO();
			this.ClanRecruitment.expiryTime = clanRecruitment.expiryTime;
			if (clanRecruitment.message != null)
			{
				this.ClanRecruitment.message = StringUtils.FromBase64(clanRecruitment.message);
			}
			else
			{
				this.ClanRecruitment.message = string.Empty;
			}
			this.ClanRecruitment.minHonour = clanRecruitment.minHonour;
		}
		else
		{
			this.ClanRecruitment = null;
		}
	}
	
	/// <summary>
	/// Only id, name, trophies, level, total castle level and war chest are written; other fields
	/// of clanTo stay as the caller set them.
	/// </summary>
	internal ClanTO PopulateToTO(ClanTO clanTo)
	{
		clanTo.id = this.clanId;
		clanTo.name = this.clanName;
		clanTo.trophies = this.honourPoints;
		clanTo.level = this.Level;
		clanTo.totalCastleLevel = this.TotalCastleLevel;
		
		if (warChest != null)
		{
			clanTo.warChest = new WarChestTO();
			// Entries are appended to the resources list of the new WarChestTO.
			clanTo.warChest.resources.AddRange(warChest);
		}
		
		return clanTo;
	}
	
	/// <summary>
	/// Looks the member up by clide, so a different object with the same clide still removes the
	/// stored one.
	/// </summary>
	public void RemoveMember(ClanMember member)
	{
		this.GetMembers().Remove(this.FindMember(member.clide));
	}
	
	/// <summary>
	/// A member not found by clide is ignored.
	/// </summary>
	public void ChangeMemberRole (ClanMember member, ClanRoleTO targetRole)
	{
		ClanMember existingMember = this.FindMember(member.clide);
		
		if (existingMember == null)
		{
			return;
		}
		
		existingMember.ClanRole = targetRole;
		
	}
	
	/// <summary>
	/// Exact clide match; returns the first hit or null.
	/// </summary>
	public ClanMember FindMember(string clide)
	{
		return this.clanMembers.Find(s => s.clide == clide);
	}

	/// <summary>
	/// Zeroes every member's contribution, then notifies listeners once.
	/// </summary>
	public void ResetContributions()
	{
		foreach (ClanMember member in clanMembers)
		{
			member.contributionPoints = 0;
		}

		if (OnMemberWarPointsChanged != null)
		{
			OnMemberWarPointsChanged();
		}
	}
	
	/// <summary>
	/// Only differing flag fields are written, and the event fires at most once: if only flagColor
	/// differs, one field changes, OnClanFlagChanged fires and true is returned.
	/// </summary>
	public bool ApplyNewClanFlagSettings(ClanFlagSettingTO targetSettings)
	{
		bool hasChangedSettings = false;
		if (this.ClanSettings.flagSetting == null)
		{
			this.ClanSettings.flagSetting = new FlagSettings(null);
		}
		
		if (this.ClanSettings.flagSetting.flag != targetSettings.flag)
		{
			hasChangedSettings = true;
			this.ClanSettings.flagSetting.flag = targetSettings.flag;
		}
		
		if (this.ClanSettings.flagSetting.flagColor != targetSettings.flagColor)
		{
			hasChangedSettings = true;
			this.ClanSettings.flagSetting.flagColor = targetSettings.flagColor;
		}
		
		if (this.ClanSettings.flagSetting.flagIcon != targetSettings.flagIcon)
		{
			hasChangedSettings = true;
			this.ClanSettings.flagSetting.flagIcon = targetSettings.flagIcon;
		}
		
		if (this.ClanSettings.flagSetting.flagIconColor != targetSettings.flagIconColor)
		{
			hasChangedSettings = true;
			this.ClanSettings.flagSetting.flagIconColor = targetSettings.flagIconColor;
		}
		
		if (hasChangedSettings && OnClanFlagChanged != null)
		{
			OnClanFlagChanged();
		}
		
		return hasChangedSettings;
	}

	/// <summary>
	/// Ensures a flag object exists, then hands the clan's own flag settings to
	/// ClanFlagTextureGenerator; no event is raised here.
	/// </summary>
	public void RandomizeClanFlag()
	{
		if (ClanSettings != null)
		{
			if (ClanSettings.flagSetting == null)
			{
				ClanSettings.flagSetting = new FlagSettings (null);
			}
			ClanFlagTextureGenerator.RandomizeClanFlag(ClanSettings.flagSetting);
		}
	}
	
	/// <summary>
	/// The flag is rebuilt from src's TO into a new FlagSettings rather than shared; when src has
	/// no flag, the target keeps its own.
	/// </summary>
	public static void CopyClanSettings(AllianceSettings src, AllianceSettings to)
	{
		if (src != null && to != null)
		{
			to.clanDescription = src.clanDescription;
			to.clanMotD = src.clanMotD;
			to.clanType = src.clanType;
			to.clanWebsite = src.clanWebsite;
			
			if (src.flagSetting != null)
			{
				to.flagSetting = new FlagSettings(src.flagSetting.CreateTO());
			}
		}
	}
	
	/// <summary>
	/// Copies the four flag fields in place; a null on either side does nothing.
	/// </summary>
	public static void CopyClanFlagSettings(FlagSettings src, FlagSettings to)
	{
		if (to != null && src != null)
		{
			to.flag = src.flag;
			to.flagColor = src.flagColor;
			to.flagIcon = src.flagIcon;
			to.flagIconColor = src.flagIconColor;
		}
	}
	
	/// <summary>
	/// Role change from a notification; an unknown clide is ignored.
	/// </summary>
	public void UpdateClanRole(ClanRoleChangeTO clanRoleChangeTo)
	{
		ClanMember targetClanMember = FindMember(clanRoleChangeTo.clide);
		if (targetClanMember != null)
		{
			targetClanMember.ClanRole = clanRoleChangeTo.clanRole;
		}		
	}
	
	public void UpdateXp(ClanXpChangeTO clanxpto)
	{
		this.XP = clanxpto.xp;
	}
	
	public void UpdateTotalCastleLevel(ClanTotalCastleLevelChangeTO castleTo)
	{
		this.TotalCastleLevel = castleTo.castleLevel;
	}

	/// <summary>
	/// The same notification can update this clan (through ApplyNewClanFlagSettings, which may
	/// raise its event) and any rival entry with that id.
	/// </summary>
	public void UpdateClanWarFlags(ClanWarFlagChangeNotificationTO flagChange)
	{
		if (flagChange.clanId == this.clanId)
		{
			this.ApplyNewClanFlagSettings(flagChange.flagSetting);
		}

		if (ClanWar != null)
		{
			foreach (ClanWarRivalTO rival in ClanWar.Rivals)
			{
				if (flagChange.clanId == rival.clanId)
				{
					rival.clanFlagSetting = flagChange.flagSetting;
				}
			}
		}
	}
	
	/// <summary>
	/// Unknown types get the closed label, the same as CLAN_TYPE_CLOSED.
	/// </summary>
	public static string GetClanTypeLocalised(ClanTypeTO to)
	{
		switch (to)
		{
		case ClanTypeTO.CLAN_TYPE_OPEN:
			return Lang.GetString ("AllianceOpen");
			
		case ClanTypeTO.CLAN_TYPE_CLOSED:
			return Lang.GetString ("AllianceTrueClosed");

		case ClanTypeTO.CLAN_TYPE_OPEN_AFTER_APPROVAL:
			return Lang.GetString ("AllianceApprovalOnly");

		default:
			return Lang.GetString ("AllianceTrueClosed");
		}
	}
	
	public string GetClanTypeLocalised()
	{
		return Clan.GetClanTypeLocalised(this.GetClanType());
	}
	
	/// <summary>
	/// Sets only id, name and flag; the flag goes through ApplyNewClanFlagSettings, so the change
	/// event fires when it differs.
	/// </summary>
	public void InitFromRivalTO(ClanWarRivalTO rival)
	{
		this.clanId = rival.clanId;
		this.clanName = rival.clanName;
		this.ApplyNewClanFlagSettings(rival.clanFlagSetting);
	}
	
	public void InitWithDebugData(string name, int level, List<ClanMember> members, int hon)
	{
		// The name serves as both id and name, and the members list is stored by reference.
		this.clanName = this.clanId = name;
		this.Level = level;
		this.clanMembers = members;
		this.honourPoints = hon;
	}
	    
    /*
	 * Under certain circumstances we may have missed the end of Territory War/Clan War notification from the server.
	 * If during certain activities (e.g. when looking at the clan profile) we see that it has ended, we want to
	 * inform the server that we need to check whether the clan has been rewarded for it, and process any outstanding
	 * rewards / effects.
	 */
	public void NudgeServerToFinishWarOrContestIfRequired()
	{
		// Nudges only a started contest that should have ended and has not been nudged under this
		// id; afterwards the id is recorded and cached audit changes are flushed.
		if (this.ActiveContest != null
			&& this.ActiveContest.GetContestStatus() == ContestStatusTO.CONTEST_STATUS_STARTED
			&& this.ActiveContest.ShouldHaveEnded()
			&& this.ActiveContest.GetId() != this.haveNudgedFinishContest)
		{
			ValidateEndOfContestCommand cmd = new ValidateEndOfContestCommand();
			cmd.execute();
			this.haveNudgedFinishContest = this.ActiveContest.GetId();
			GameManager.instance.SendCachedAuditChanges();
		}

		if (this.ClanWar != null)
		{
			// A war qualifies while started, or when ended but not yet rewarded.
			if (this.ClanWar.Status == ClanWarStatusTO.CLAN_WAR_STATUS_STARTED || (this.ClanWar.Status == ClanWarStatusTO.CLAN_WAR_STATUS_ENDED && !this.ClanWar.rewarded))
			{
				if (this.ClanWarShouldEnd(this.ClanWar))
				{
					ValidateEndOfWarCommand cmd = new ValidateEndOfWarCommand();
					cmd.execute();
					this.haveNudgedFinishWar = this.ClanWar.GetId();
					GameManager.instance.SendCachedAuditChanges();
				}
			}
		}
	}
	
	/// <summary>
	/// EndTime 10:00 with server time 10:00:05 gives -5 seconds, so true; a war already nudged
	/// under its id always returns false.
	/// </summary>
	private bool ClanWarShouldEnd(ClanWar clanWar)
	{
		if (this.haveNudgedFinishWar == clanWar.GetId())
		{
			return false;
		}
		
		if ((clanWar.EndTime - ServerTime.GetInstance().GetCurrentTime()).TotalSeconds < 0)
		{
			return true;
		}
		
		if (this.AreAllTerritoriesTaken(clanWar))
		{
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Without territory state, as in a plain clan war, this is always false.
	/// </summary>
	private bool AreAllTerritoriesTaken(ClanWar clanWar)
	{
		TerritoryState state = clanWar.TerritoryState;
		if (state != null)
		{
			return state.AreAllTerritoriesTaken();
		}
		return false;
	}
	
	/// <summary>
	/// Coalesces requests: three calls before a reply send one GetClan, and all three callbacks run
	/// on success.
	/// </summary>
	public void LoadDetails(fetchedClanDetailsDelegate callback)
	{
		if (this.loadDetailCallbacks == null)
		{
			this.loadDetailCallbacks = new List<fetchedClanDetailsDelegate>();
			this.loadDetailCallbacks.Add(callback);		
			
			GetClan cmd = new GetClan(this.GetId());
			cmd.onSuccess = OnFetchClanSuccess;
			cmd.onError = OnFetchClanFail;
			cmd.execute();

		}
		else
		{
			this.loadDetailCallbacks.Add(callback);
		}
	}
	
	/// <summary>
	/// A removed callback is not invoked, but the request itself carries on.
	/// </summary>
	public void CancelLoadDetailCallback(fetchedClanDetailsDelegate callback)
	{
		if (this.loadDetailCallbacks != null)
		{
			this.loadDetailCallbacks.Remove(callback);
		}
	}
	
	private void OnFetchClanSuccess(BaseResp resp)
	{
		// With mockedComms set, the fetched clan is applied only while the war is not started; the
		// callbacks run either way.
		if (!GameManager.instance.mockedComms || this.ClanWar.Status == ClanWarStatusTO.CLAN_WAR_STATUS_NOT_STARTED)
		{
			this.InitFromTO(resp.respGetClan.clan, resp.respGetClan.clan.members, resp.respGetClan.territoryWar, resp.respGetClan.clanwar, true);
		}
		
		if (loadDetailCallbacks != null)
		{			
			foreach (fetchedClanDetailsDelegate callback in this.loadDetailCallbacks)
			{
				callback(this);
			}
			
			// Cleared after the callbacks run, so the next LoadDetails sends a new request.
			this.loadDetailCallbacks = null;
		}			
	}
	
	private void OnFetchClanFail(BaseResp response)
	{
		Logger.Error(response.status, new object[]{"Get Clan Details Fail: "+ response.errorMessage});
		// Pending callbacks are dropped without being called; the next LoadDetails starts fresh.
		this.loadDetailCallbacks = null;
	}
	
	// Checking in case we have counts cached (because of the pie chart previews) but not the actual list..
	public bool LoadedMembers(int expiaryTime = 0)
	{
		// expiaryTime is in seconds: loaded 100 s ago with expiry 60 gives false, 30 s ago gives
		// true; 0 or less accepts any load.
		if (this.MembersLoadedTime == DateTime.MinValue || clanMembers == null)
		{
			return false;
		}	

		if (expiaryTime <= 0)
		{
			// No cache expiary set
			return true;
		}
		
		DateTime currTime = ServerTime.GetInstance().GetCurrentTime();
		double timeDifferenceInSecs = (currTime - this.MembersLoadedTime).TotalSeconds;
		return timeDifferenceInSecs < expiaryTime;
	}

	public static string GetWarWinTotalString(int wins, int total)
	{
		// A zero total uses its own string; other numbers get comma formatting.
		if (total == 0)
		{
			return Lang.GetString("WarWinTotalZero", string.Empty);
		}

		string langText = "WarWinTotalStat";
		Dictionary<string, string> langParams = new Dictionary<string, string>();
		langParams.Add("won", StringUtils.AddCommasToNumber(wins));
		langParams.Add("total", StringUtils.AddCommasToNumber(total));
		return Lang.GetString(langText, langParams);
	}
	
	public static string GetWarStreakString(int streak, int best)
	{
		// A streak of 1 has its own string. The WarStreakStat template is fetched to see if it
		// shows [best]: streak 0 with best 4 uses the stat only when it does.
		if (streak == 1)
		{
			return Lang.GetString("WarStreakStatSingle");
		}

		string langText = Lang.GetString("WarStreakStat", string.Empty);
		if (streak <= 0 && (!langText.Contains("[best]") || best <= 0))
		{
			return Lang.GetString("WarStreakZero", string.Empty);
		}

		langText = "WarStreakStat";
		Dictionary<string, string> langParams = new Dictionary<string, string>();
		langParams.Add("streak", StringUtils.AddCommasToNumber(streak));
		langParams.Add("best", StringUtils.AddCommasToNumber(best));
		return Lang.GetString(langText, langParams);
	}
    
	/// <summary>
	/// Unlike GetWarWinTotalString, a zero total still goes through the stat template.
	/// </summary>
	public static string GetConquestWarWinTotalString(int wins, int total)
	{
		string langText = "ConquestWarWinTotalStat";
		Dictionary<string, string> langParams = new Dictionary<string, string>();
		langParams.Add("won", StringUtils.AddCommasToNumber(wins));
		langParams.Add("total", StringUtils.AddCommasToNumber(total));
		return Lang.GetString(langText, langParams);
	}
	
	/// <summary>
	/// Only a streak of 1 gets the single form; every other value, 0 included, uses the stat
	/// template.
	/// </summary>
	public static string GetConquestWarStreakString(int streak, int best)
	{
		if (streak == 1)
		{
			return Lang.GetString("ConquestWarStreakStatSingle");
		}
		
		string langText = "ConquestWarStreakStat";
		Dictionary<string, string> langParams = new Dictionary<string, string>();
		langParams.Add("streak", StringUtils.AddCommasToNumber(streak));
		langParams.Add("best", StringUtils.AddCommasToNumber(best));
		return Lang.GetString(langText, langParams);
	}

	/// <summary>
	/// Replaces any current contest with a newly enrolled one and returns it.
	/// </summary>
	public ActiveAllianceContest SetEnrolledInContest(ContestHelper helper)
	{
		Debug.Log ("Enrol in contest: " + helper.template.id);

		ActiveAllianceContest activeContest = new ActiveAllianceContest ();
		activeContest.SetEnrolled (helper);
		this.ActiveContest = activeContest;

		return activeContest;
	}

	/// <summary>
	/// Member contributions are replaced, not added, and only for this clan's id;
	/// ClanWar.UpdateWarPoints runs for any rival id.
	/// </summary>
	public void UpdateClanWarPoints(string rivalId, int contestPoints, List<MemberContestChangeTO> memberContestChange)
	{
		if (rivalId == this.clanId)
		{
			Dictionary<string, MemberContestChangeTO> changes = new Dictionary<string, MemberContestChangeTO>();
			foreach (MemberContestChangeTO member in memberContestChange)
			{
				changes[member.clide] = member;
			}

			foreach (ClanMember member in clanMembers)
			{
				if (changes.ContainsKey(member.clide))
				{
					member.contributionPoints = changes[member.clide].contestPoints;
				}
			}
			if (OnMemberWarPointsChanged != null)
			{
				OnMemberWarPointsChanged();
			}
		}

		this.ClanWar.UpdateWarPoints(rivalId, contestPoints);
	}
	
	/// <summary>
	/// Ignored for other clans, or when there is no contest or it does not use contribution;
	/// members with a null or empty clide are skipped.
	/// </summary>
	public void UpdateContestPoints(string rivalId, int contestPoints, List<MemberContestChangeTO> memberContestChange)
	{
		if (rivalId == this.clanId)
		{
			if (ActiveContest == null || !this.ActiveContest.helper.UsesContestContribution())
			{
				return;
			}

			Dictionary<string, MemberContestChangeTO> changes = new Dictionary<string, MemberContestChangeTO>();
			foreach (MemberContestChangeTO member in memberContestChange)
			{
				changes[member.clide] = member;
			}

			foreach (ClanMember member in clanMembers)
			{
				if (member != null && !string.IsNullOrEmpty(member.clide) && changes.ContainsKey(member.clide))
				{
					member.contributionPoints = changes[member.clide].contestPoints;
				}
			}
			if (OnMemberWarPointsChanged != null)
			{
				OnMemberWarPointsChanged();
			}

			if (ActiveContest != null)
			{
				this.ActiveContest.UpdatePoints(contestPoints);
			}
		}
	}

	/// <summary>
	/// The contest is replaced only when its id is known, and then the status update is triggered.
	/// </summary>
	public void ProcessContestFinish(ContestTO contestTo)
	{
		if (ActiveAllianceContest.ContestIdExists(contestTo))
		{
			ActiveAllianceContest activeContest = new ActiveAllianceContest ();
			activeContest.PopulateFromTO (contestTo);
			this.ActiveContest = activeContest;
			ContestHelper.TriggerStatusUpdated();
		}
	}

	/// <summary>
	/// War takes priority over contest. In an eligible war, 20 honour and 5 war points add 20 to
	/// the clan and member honour and 5 to contribution; nothing is added to honour if the player's
	/// member is not found.
	/// </summary>
	public void AddPointsFromOwnBattle(int honorPointsEarned, int attackWarPointsEarned, UserProfile profile)
	{
		bool usesContestContribution = false;
		if (profile.IsInEligibleClanWar)
		{
			usesContestContribution = true;
			AddWarPoints(attackWarPointsEarned);
		}
		else if (ActiveContest != null && ActiveContest.helper != null && !ActiveContest.helper.IsWarDependentContest() && ActiveContest.GetContestStatus() == ContestStatusTO.CONTEST_STATUS_STARTED)
		{
			usesContestContribution = true;
			ActiveContest.AddPoints(attackWarPointsEarned);
		}

		ClanMember ownMember = FindMember(profile.clide);
		if (ownMember != null)
		{
			honourPoints += honorPointsEarned;
			ownMember.honourPoints += honorPointsEarned;
			ownMember.skillPoints = profile.SkillPoints.GetTotalEarnedSkillPoints();
			if (usesContestContribution)
			{
				ownMember.contributionPoints += attackWarPointsEarned;
			}
		}
	}

	/// <summary>
	/// Uses the territory state's template when present, else looks the template id up in the
	/// config; null otherwise.
	/// </summary>
	public TerritoryWarTemplate GetTerritoryWarTemplate()
	{
		if (this.ClanWar != null)
		{
			if (this.ClanWar.TerritoryState != null)
			{
				return this.ClanWar.TerritoryState.FindTerritoryWarTemplate();
			}
			else if (!string.IsNullOrEmpty(this.ClanWar.TerritoryWarTemplateId))
			{
				return GameManager.instance.gameConfig.GetTerritoryWarTemplate(this.ClanWar.TerritoryWarTemplateId);
			}
		}
		return null;
	}

	/// <summary>
	/// Returns the amount of the first entry matching the type, or 0 without a chest or a match.
	/// </summary>
	public long GetWarChestResourceAmount(ResourceTypes type)
	{
		if (warChest != null)
		{
			foreach (ResourceChestTO warChestTo in warChest)
			{
				if (warChestTo.resourceType == ResourceTypesUtil.ToTransferObject(type))
				{
					return warChestTo.amount;
				}
			}
		}
		
		return 0;
	}

	public void SetWarChest(WarChestTO warchestTo)
	{
		// A null TO leaves the current chest in place.
		if (warchestTo != null)
		{
			warChest = warchestTo.resources;
		}
	}
	
}
