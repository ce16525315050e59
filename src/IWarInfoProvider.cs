/*
 * Supplies the clan war tab with no-war texts, per-clan reward amount, reward text and resource
 * type. It also gives prefab and picture paths, currency sprite activation, and whether to show
 * rankings.
 */
using UnityEngine;

public interface IWarInfoProvider
{
	string NoWarHeaderText
	{
		get;
	}

	string NoWarDescriptionText
	{
		get;
	}

	string NoWarWinText
	{
		get;
	}

	string NoWarDeclareButtonText
	{
		get;
	}

	int GetNoWarWinRewardForClan(Clan clan);

	string GetNoWarWinRewardTextForClan(Clan clan);

	ResourceTypes GetResourceType(Clan clan);

	string ClanTabWarActiveTabPrefab
	{
		get;
	}

	string ClanWarTabNoWarPicturePath
	{
		get;
	}

	void SetPremiumCurrencyActive(GameObject sprite);

	void SetGasCurrencyActive(GameObject sprite);

	bool ShouldShowRankingButton();
}
