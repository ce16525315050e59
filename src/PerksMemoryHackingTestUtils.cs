/*
 * Changes or removes personal perk data on the local and defending profiles, then logs each change
 * on the "PersonalPerk" channel. This simulates tampered perk memory. Each method reads the shared
 * GameManager state and works on its own, so they need no call order.
 */
using System;
using System.Collections.Generic;
using com.torvinex.panda.proto;

public static class PerksMemoryHackingTestUtils
{
	public static void SimulateMemoryHackToAddAttackerPerks()
	{
		List<PersonalPerkDiffTemplate> perkDiffTemplates = GameManager.instance.gameConfig.personalPerks.GetPerkDiffTemplates();
		List<PersonalPerkDiffTemplate> profilePerks = GameManager.instance.profile.PerkRepository.GetPerkDiffTemplates();
		// Takes the first configured template that the profile's list does not contain, going by
		// the template type's equality; when the profile owns every template, nothing is added or
		// logged.
		PersonalPerkDiffTemplate personalPerkDiffTemplate = perkDiffTemplates.Find((PersonalPerkDiffTemplate obj) => !profilePerks.Contains(obj));
		if (personalPerkDiffTemplate != null)
		{
			GameManager.instance.profile.PerkRepository.Add(personalPerkDiffTemplate);
			Logger.InfoCh("PersonalPerk", new object[]
			{
				"Simulating memory hack on attacker, by adding perk '" + personalPerkDiffTemplate.id + "' to profile."
			});
		}
	}

	public static void SimulateMemoryHackToModifyOwnedAttackerPerks()
	{
		List<PersonalPerkDiffTemplate> perkDiffTemplates = GameManager.instance.profile.PerkRepository.GetPerkDiffTemplates();
		foreach (PersonalPerkDiffTemplate current in perkDiffTemplates)
		{
			// Multiplier is drawn from [1, 3) and constant from [0, 3); both are fresh draws per
			// perk, so two perks rarely get the same values.
			current.multiplier = NonBattleRandomGenerator.GetInstance().Range(1f, 3f);
			current.constant = NonBattleRandomGenerator.GetInstance().Range(0f, 3f);
			Logger.InfoCh("PersonalPerk", new object[]
			{
				string.Concat(new object[]
				{
					"Simulating memory hack on attacker, perk '",
					current.id,
					"' by setting Multiplier = ",
					current.multiplier,
					", Constant = ",
					current.constant
				})
			});
		}
	}

	/// <summary>
	/// Empties the perk repository of the profile that PersonalPerkUtils resolves for the defence
	/// owner type, then logs it.
	/// </summary>
	public static void SimulateMemoryHackToRemoveAllOwnerDefencePerks()
	{
		UserProfile userProfileForOwnerType = PersonalPerkUtils.GetUserProfileForOwnerType(OwnerType.Owner_Defence);
		userProfileForOwnerType.PerkRepository.Clear();
		Logger.InfoCh("PersonalPerk", new object[]
		{
			"Simulating memory hack on defender, by adding removing all personal perks."
		});
	}

	/// <summary>
	/// Works like the attacker version above, but on the defending profile's templates.
	/// </summary>
	public static void SimulateMemoryHackToModifyOwnerDefencePerks()
	{
		UserProfile userProfileForOwnerType = PersonalPerkUtils.GetUserProfileForOwnerType(OwnerType.Owner_Defence);
		List<PersonalPerkDiffTemplate> perkDiffTemplates = userProfileForOwnerType.PerkRepository.GetPerkDiffTemplates();
		foreach (PersonalPerkDiffTemplate current in perkDiffTemplates)
		{
			current.multiplier = NonBattleRandomGenerator.GetInstance().Range(1f, 3f);
			current.constant = NonBattleRandomGenerator.GetInstance().Range(0f, 3f);
			Logger.InfoCh("PersonalPerk", new object[]
			{
				string.Concat(new object[]
				{
					"Simulating memory hack on defender, on perk '",
					current.id,
					"' by setting Multiplier = ",
					current.multiplier,
					", Constant = ",
					current.constant
				})
			});
		}
	}
}
