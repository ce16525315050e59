/*
 * Gathers the personal perks that apply to one entity from a PersonalPerkRepository and attaches
 * them to that entity's parameters. Three lookups run in a fixed order: perks indexed under the
 * entity's ref id, then under its ref type, then the wildcard perks. Each of the three lists is
 * narrowed by group through FilterByGroup. The results are concatenated and logged. A perk indexed
 * under both the id and the type is added twice, because the combined list is not deduplicated. A
 * separate counter matches troop templates against the raw ref type strings, and returns nothing
 * when the perk feature flag is off.
 */
using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Provide access to personal perks associated to appropriate objects
/// </summary>
public class PerkApplicator
{
	private readonly PersonalPerkRepository repo;

	public PerkApplicator(PersonalPerkRepository repo)
	{
		// Every other member reads repo without a null check, so a null repository is rejected
		// here.
		if (repo == null)
		{
			throw new ArgumentNullException("repo");
		}

		this.repo = repo;
	}

	/// <summary>
	/// For directly examining the perk repository in test.
	/// </summary>
	public PersonalPerkRepository Repository
	{
		get { return repo; }
	}

	public int Version
	{
		// This is forwarded from the repository, which increments it on each add, on a clear of a
		// non-empty list and on each removal that actually removes perks. Callers can compare two
		// reads to detect changes.
		get { return repo.Version; }
	}

	/// <summary>
	/// Get all perks which apply to a certain info in repo
	/// </summary>
	public List<com.torvinex.panda.proto.PersonalPerkDiffTemplate> GetPerksWhichApplyToInfo(
		PerkApplicatorInfo applicatorInfo)
	{
		var finalPerkList = new List<com.torvinex.panda.proto.PersonalPerkDiffTemplate>();

		// A null info yields an empty list and logs nothing.
		if (applicatorInfo != null)
		{
			// STEP 1: Check all perks by refId.

			var matchedPerksFromId = FilterByGroup(
				applicatorInfo.Group, 
				repo.GetPerksByRefId(applicatorInfo.Id));

			finalPerkList.AddRange(matchedPerksFromId);

			// STEP 2: Check all perks by refType.

			var matchedPerksFromType = FilterByGroup(
				applicatorInfo.Group, 
				repo.GetPerksByRefType(applicatorInfo.Type));

			finalPerkList.AddRange(matchedPerksFromType);

			// STEP 3: Check those with wildcards
			// Some diff templates have no ref, so they should match anything (wildcard match).

			var matchedPerksFromWildcard = FilterByGroup(
				applicatorInfo.Group,
				repo.GetWildCardMatchedPerks());

			finalPerkList.AddRange(matchedPerksFromWildcard);

			// Log all matched perks

			LogPerkUse(applicatorInfo.Identity, 
				       matchedPerksFromId, 
				       matchedPerksFromType, 
				       matchedPerksFromWildcard);
		}

		return finalPerkList;
	}

	public void ApplyPerksToParameters(EntityParameters parameters)
	{
		string group = null;

		// Parameters that are neither building nor troop keep a null group, so FilterByGroup
		// applies no group filter to them.
		if (parameters is BuildingEntityParameters)
		{
			group = PerkGroup.building.ToString();
		}
		else if (parameters is TroopEntityParameters)
		{
			group = PerkGroup.troop.ToString();
		}

		// The previous Perks value is replaced, not merged.
		parameters.Perks = GetPerksWhichApplyToInfo(new PerkApplicatorInfo(
			parameters.RefId,
			group,
			parameters.Type,
			parameters.Id));
	}

	public static List<com.torvinex.panda.proto.PersonalPerkDiffTemplate> FilterByGroup(
		string requiredGroup,
		List<com.torvinex.panda.proto.PersonalPerkDiffTemplate> perks)
	{
		// A null group returns the incoming list instance itself. A non-null group builds a new
		// list that keeps perks with an empty or null group plus exact matches. For example, with
		// "troop" required, perks grouped "", "troop" and "building" leave only the first two.
		if (requiredGroup != null)
		{
			perks = perks.FindAll(
				obj => string.IsNullOrEmpty(obj.group) || obj.group == requiredGroup
			);
		}

		return perks;
	}

	private static void LogPerkUse(string identity, 
	                               List<com.torvinex.panda.proto.PersonalPerkDiffTemplate> perksFromId, 
	                               List<com.torvinex.panda.proto.PersonalPerkDiffTemplate> perksFromType, 
	                               List<com.torvinex.panda.proto.PersonalPerkDiffTemplate> perksFromWildcard)
	{
		// Nothing is logged when all three lookups came back empty.
		if (perksFromId.Count > 0 || perksFromType.Count > 0 || perksFromWildcard.Count > 0)
		{
			var idStringBuilder = new StringBuilder();
			// The length check puts a comma before every id except the first, so ids 4 and 7
			// produce "4,7".
			perksFromId.ForEach(obj => idStringBuilder.Append((idStringBuilder.Length > 0 ? "," : string.Empty) + obj.id));
			var typeStringBuilder = new StringBuilder();
			perksFromType.ForEach(obj => typeStringBuilder.Append((typeStringBuilder.Length > 0 ? "," : string.Empty) + obj.id));
			var wildcardStringBuilder = new StringBuilder();
			perksFromWildcard.ForEach(obj => wildcardStringBuilder.Append((wildcardStringBuilder.Length > 0 ? "," : string.Empty) + obj.id));

			Logger.LogCh(LogChannels.PersonalPerks, "On '" + identity + "'" +
			" adding perks fromId: '" + idStringBuilder + "', " +
			"fromType: '" + typeStringBuilder + "', " +
			"fromWildcard: '" + wildcardStringBuilder + "'.");
		}
	}

	public int CountPerksWhichApplyToTroopTemplate(TroopTemplate template)
	{
		// Feature off always gives 0, whatever the repository holds.
		if (!GameManager.instance.gameConfig.FeatureEnabled(FeatureFlags.ApplyPerkEffects))
			return 0;

		var count = 0;
		var available = repo.GetPerkDiffTemplates();

		for (var i = 0; i < available.Count; i++)
		{
			// This is a substring test on the whole comma-separated refType string, not on its
			// split entries. No group filter or wildcard list is consulted here.
			if (available[i].refType.Contains(template.type))
				count++;
		}

		return count;
	}
}
