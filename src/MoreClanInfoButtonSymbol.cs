/*
 * A button that opens a clan context menu, either for a Clan or for a leaderboard entry. Each
 * SetClan overload stores its source and join type, and hides the button when the source is null
 * or is the player's own clan. A click runs callback first, then opens the menu for the stored
 * Clan when it is set and is not the player's clan. Otherwise, the leaderboard entry is turned
 * into a Clan and the menu opens for that. closeCallback fires only when the menu reports a Join.
 */
using System;
using UnityEngine;

public class MoreClanInfoButtonSymbol : SymbolDefinition
{
	private Clan clan;

	public Action callback;

	public Action closeCallback;

	public bool leftAligned;

	private ClanJoinType joinType;

	private com.torvinex.panda.proto.ClanLeaderboardTO clanLeaderboardTo;

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void SetPerk()
	{
	}

	public void SetClan(Clan clan, ClanJoinType type)
	{
		joinType = type;
		this.clan = clan;
		if (clan == null || (GameManager.instance.profile.GetClan() != null && clan.clanId == GameManager.instance.profile.GetClan().clanId))
		{
			base.gameObject.SetActive(false);
		}
		else
		{
			base.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// This overload leaves clan untouched, so a Clan set earlier through the other overload still
	/// takes precedence on click.
	/// </summary>
	public void SetClan(com.torvinex.panda.proto.ClanLeaderboardTO clanTo, ClanJoinType type)
	{
		joinType = type;
		clanLeaderboardTo = clanTo;
		if (clanLeaderboardTo == null || (GameManager.instance.profile.GetClan() != null && clanLeaderboardTo.id == GameManager.instance.profile.GetClan().clanId))
		{
			base.gameObject.SetActive(false);
		}
		else
		{
			base.gameObject.SetActive(true);
		}
	}

	public void OnButtonClicked()
	{
		if (callback != null)
		{
			callback();
		}
		if (clan != null)
		{
			if (GameManager.instance.profile.GetClan() == null || clan.clanId != GameManager.instance.profile.GetClan().clanId)
			{
				Vector3 pos = base.gameObject.transform.position;
				ClanContextMenu.AddToRootUI(pos, clan, OnContextMenuClosed, leftAligned, joinType);
				// Returning here keeps the leaderboard branch from opening a second menu.
				return;
			}
		}
		if (clanLeaderboardTo != null && (GameManager.instance.profile.GetClan() == null || clanLeaderboardTo.id != GameManager.instance.profile.GetClan().clanId))
		{
			Vector3 pos = base.gameObject.transform.position;
			// FindOrCreateClan supplies a Clan for the id, which is then filled in from the
			// leaderboard data.
			Clan clan = ClanHandler.GetInstance().FindOrCreateClan(clanLeaderboardTo.id, clanLeaderboardTo.name);
			clan.InitFromLeaderboardTo(clanLeaderboardTo);
			ClanContextMenu.AddToRootUI(pos, clan, OnContextMenuClosed, leftAligned, joinType);
		}
	}

	private void OnContextMenuClosed(ClanContextAction actionTaken, string clanId, string clanName)
	{
		if (actionTaken == ClanContextAction.Join && closeCallback != null)
		{
			closeCallback();
		}
	}
}
