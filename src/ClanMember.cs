/*
 * Holds one clan member's profile, filled either from explicit values or from a ClanMemberTO, with
 * both paths routed through the same Set method. Role changes and kicks raise OnRoleChanged so
 * listeners can refresh, and the displayed role name shows a kick ahead of the stored role.
 */
using System;
using UnityEngine;
using com.torvinex.panda.proto;

public class ClanMember
{
	public string username;
	public string clide;
	public int honourPoints;
	public int level;
	public int troopsDonated;
	public int contributionPoints;
	public int skillPoints;
	private ClanRoleTO clanRole;
	public long lastActiveTime;
	public bool WasKicked { get; private set; }

	public ClanMember(string name, string id, int score, ClanRoleTO role, int level = 1, int troopsDonated = 0
		,int warPoints = 0, int skillPoints = 0, long lastActiveTime = 0)
	{
		Set(name, id, score, role, level, troopsDonated, warPoints, skillPoints, lastActiveTime);
	}

	public ClanMember(ClanMemberTO to)
	{
		Set(to);
	}

	public event Action OnRoleChanged;

	public void Set(ClanMemberTO to)
	{
		Set(to.name, to.clide, to.trophies, to.role, to.level, to.troopsDonated, to.pointsContributed, to.skillPointsUnlocked, to.lastActiveTime);
	}

	public void Set(string name, string id, int score, ClanRoleTO role, int level, int troopsDonated
		, int warPoints, int skillPoints, long lastActiveTime)
	{
		username = name;
		clide = id;
		honourPoints = score;
		contributionPoints = warPoints;
		this.troopsDonated = troopsDonated;
		this.level = level;
		this.lastActiveTime = lastActiveTime;
		this.skillPoints = skillPoints;
		// The property is used only on a real change, so repeated Set calls with the same role
		// don't raise OnRoleChanged; WasKicked is left untouched here.
		if (clanRole != role)
		{
			ClanRole = role;
		}
	}

	public ClanRoleTO ClanRole
	{
		get
		{
			return clanRole;
		}
		set
		{
			clanRole = value;

			if (OnRoleChanged != null)
				OnRoleChanged();
		}
	}

	public string GetClanRoleName()
	{
		// A kick overrides the stored role, so a kicked leader still shows the kicked label.
		if (WasKicked)
		{
			return Lang.GetString("RoleKicked");
		}

		return GetClanRoleName(clanRole);
	}

	public void BeingKicked()
	{
		WasKicked = true;
		if (OnRoleChanged != null)
			OnRoleChanged();
	}

	public static string GetClanRoleName(ClanRoleTO role)
	{
		if (role == ClanRoleTO.LEADER)
		{
			return Lang.GetString("RoleLeader");
		}
		if (role == ClanRoleTO.ELDER)
		{
			return Lang.GetString("RoleElder");
		}
		// Any role other than leader or elder falls back to the minion label.
		return Lang.GetString("RoleMinion");
	}
}
