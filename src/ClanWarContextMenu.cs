/*
 * Pops up a single clan war info box at a screen position and lists a clan's top contributors.
 * AddToRootUI closes any previous box, creates the prefab, and sets Clan and ShowRewards before
 * Unity calls Start. Start then either shows the content at once or shows a spinner while the clan
 * details load asynchronously. Showing any RootUI panel, or choosing an action, destroys the box.
 * OnDestroy removes the event handler and the pending load callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ClanWarContextMenu : MonoBehaviour
{
	/// <summary>
	/// Holds the box most recently made by AddToRootUI, or null once Close has run.
	/// </summary>
	private static ClanWarContextMenu instance;

	public GameObject						LoadingSpanner;
	public GameObject						ContentHolder;
	
	public List<WarContributionContextRow>	TopContributionRows;

	public Clan								Clan;
	public bool								ShowRewards;

	public void Start()
	{
		if (Clan == null)
			return;

		RootUI.OnPanelShown += OnPanelShown;
		
		var ownClan = GameManager.instance.profile.GetClan();
		// Our own clan, or one for which LoadedMembers(10) is true, is shown without loading.
		if ((ownClan != null && Clan.clanId == ownClan.clanId) || Clan.LoadedMembers(10))
		{
			ShowContent();
		}
		else if(!FeatureEnabledRequirment.CheckAndShowDialog(com.torvinex.panda.proto.Features.ClanWar))
		{
			UIUtils.SetActiveIfExists(LoadingSpanner, true);
			UIUtils.SetActiveIfExists(ContentHolder, false);
			
			Clan.LoadDetails(OnClanDetailsLoaded);
		}
		else
		{
			Close();
		}
	}

	private void OnPanelShown(GameUiPanel panel)
	{
		// A destroyed Unity object compares as false, so a late event or load callback does
		// nothing on a closed box.
		if (this)
		{
			Close();
		}
	}

	private void OnClanDetailsLoaded(Clan clan)
	{
		if (this)
		{
			Clan = clan;
			ShowContent();
		}
	}

	private void ShowContent()
	{
		UIUtils.SetActiveIfExists(LoadingSpanner, false);
		UIUtils.SetActiveIfExists(ContentHolder, true);

		string username = GameManager.instance.profile.clide;

		var members = Clan.GetMembers();
		// Sorts the highest contributionPoints first.
		members.Sort(delegate(ClanMember p1, ClanMember p2)
		{
			return p2.contributionPoints.CompareTo(p1.contributionPoints);
		});

		int totalMembers = TopContributionRows.Count;
		int lastIndex = totalMembers - 1;

		bool foundYourself = false;
		for (int i = 0; i < totalMembers; i++)
		{
			var member = TopContributionRows[i];

			if (members.Count > i)
			{
				var foundMember = members[i];
				if (foundMember.clide == username)
				{
					foundYourself = true;
				}

				// The last row is kept for the local player. It is hidden if they already appeared
				// in an earlier row, and otherwise shows FindMember's entry ranked by its sorted
				// position plus one. With 5 rows and the player 12th, rows show ranks 1 to 4 and
				// then 12, provided FindMember returns that list entry.
				if (i == lastIndex)
				{
					if (foundYourself)
					{
						foundMember = null;
					}
					else
					{
						foundMember = Clan.FindMember(username);
					}
				}

				if (foundMember != null)
				{
					member.Set(members.IndexOf(foundMember) + 1, foundMember.username, foundMember.contributionPoints, foundMember.clide == username);
				}
				else
				{
					member.gameObject.SetActive(false);
				}
			}
			else
			{
				member.gameObject.SetActive(false);
			}
		}
	}
	
	private void Close()
	{
		Destroy(gameObject);
		instance = null;
	}

	public void ViewContribution()
	{
		// Uses the ClanHandler's copy of the clan when it has one, and falls back to this box's
		// Clan otherwise.
		var clan = ClanHandler.GetInstance().FindClan(Clan.clanId);
		if (clan != null)
		{
			WarContributionLeaderboardPanel.Show(clan, ShowRewards, 0);
		}
		else
		{
			WarContributionLeaderboardPanel.Show(Clan, ShowRewards, 0);
		}

		Close();
	}

	public void ViewProfile()
	{
		ClanDetails.AddToRootUIWithClan(Clan, ClanJoinType.ClanWarLeaderboard);
		Close();
	}

	void OnDestroy()
	{
		RootUI.OnPanelShown -= OnPanelShown;
		if (Clan != null)
		{
			Clan.CancelLoadDetailCallback(OnClanDetailsLoaded);
		}
	}

	public static void RemoveInstance()
	{
		if (instance != null)
		{
			instance.Close();
			instance = null;
		}
	}

	public static ClanWarContextMenu AddToRootUI(Vector3 screenPosition, Clan clan, bool showRewards = true)
	{
		if (instance != null)
		{
			instance.Close();
		}
		var panelObj = RootUI.AddGameObjectToRoot("UI/sidebar/war/ClanWarContextInfo");

		// Zeroes z so the box sits on the UI plane.
		screenPosition.z = 0f;
		var position = screenPosition;
		panelObj.transform.position = position;

		instance = panelObj.GetComponent<ClanWarContextMenu>();
		instance.Clan = clan;
		instance.ShowRewards = showRewards;
		return instance;
	}
}
