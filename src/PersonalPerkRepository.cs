using com.torvinex.panda.proto;
using System;
using System.Collections.Generic;

public class PersonalPerkRepository
{
	/// <summary>
	/// Raised on every change that alters the stored perks, so the UI can compare it and tell when
	/// to rebuild.
	/// </summary>
	private int version;

	/// <summary>
	/// For directly processing the perks, used by sync message response.
	/// </summary>
	protected readonly List<PersonalPerkDiffTemplate> Perks = new List<PersonalPerkDiffTemplate>();

	/// <summary>
	/// For filtering perks by ref type.  Allows for comma separated type strings.
	/// </summary>
	protected Dictionary<string, object> PerksByRefType = new Dictionary<string, object>();

	/// <summary>
	/// For filtering perks by ref ID.
	/// </summary>
	protected Dictionary<string, object> PerksByRefId = new Dictionary<string, object>();

	/// <summary>
	/// For filtering perks by a perk's own type
	/// </summary>
	protected Dictionary<string, object> PerksByType = new Dictionary<string, object>();

	protected List<PersonalPerkDiffTemplate> PerksWithWildCardMatches = new List<PersonalPerkDiffTemplate>();

	/// <summary>
	/// All of the perks rom the server.
	/// </summary>
	/// <remarks>
	/// Note the multiple calls to reindex perks, these could be changed for an optimisation, 
	/// although there shouldn't be many PersonalPerkDiffTemplates in the list at any one time,
	/// so the hit shouldn't be too large, and it keeps the code simple.
	/// </remarks>
	public PersonalPerkRepository()
	{
		Logger.DebugCh(LogChannels.PersonalPerks, "Creating new perk repo.");
	}

	/// <summary>
	/// Create a perk repository with existing perk diff templates, this will index them on construction.
	/// </summary>
	public PersonalPerkRepository(List<PersonalPerkDiffTemplate> perks)
	{
		// Adopts the caller's list as the store rather than copying it, so later changes through
		// either reference affect both; the version stays 0.
		Perks = perks;
		ReindexPerks();
	}

	/// <summary>
	/// Globally available of version id, primarily used to check if updates have been
	/// made to the repository when the UI is being populated.
	/// </summary>
	public int Version
	{
		get { return version; }
	}

	/// <summary>
	/// Remove all perks.
	/// </summary>
	public void Clear()
	{
		// Clearing an already empty repository leaves the version unchanged.
		if (Perks.Count > 0)
		{
			version++;
			Logger.DebugCh(LogChannels.PersonalPerks, "Clearing all perks. Version = " + version);
			Perks.Clear();
			ReindexPerks();
		}
	}

	public void RemovePerksByType(string type)
	{
		// The version rises and the indexes are rebuilt only when something was actually removed.
		if (Perks.RemoveAll(obj => obj.type == type) > 0)
		{
			version++;

		    Logger.DebugCh(LogChannels.PersonalPerks, "Removing perks of type '" + type + "'. Version = " + version);

            ReindexPerks();
		}
	}

	/// <summary>
	/// Add a new perk to the repository.
	/// </summary>
	/// <param name="perk">The perk to add.</param>
	public void Add(PersonalPerkDiffTemplate perk)
	{
		// The type is the key in PerksByType, so a perk without one could not be indexed.
		if (string.IsNullOrEmpty(perk.type))
		{
			throw new ArgumentException("Cannot add perks without a type.");
		}
		
		version++;

		Logger.DebugCh(LogChannels.PersonalPerks, "Adding perk '" + perk.id + "'. Version = " + version);
		
		Perks.Add(perk);
		// Indexes only the new perk instead of rebuilding every index.
		ReindexPerk(perk);
	}

	/// <summary>
	/// Add a number of perks to the repository
	/// </summary>
	/// <param name="perks">Perks to add</param>
	/// <remarks>This method exists to avoid having to check all perks against all perks again for each item,
	/// which could be significant especially in merge scenarios for example at game start, when all current
	/// perks have to be merged with all perks in the meta data.</remarks>
	public void AddRange(List<PersonalPerkDiffTemplate> perks)
	{
		// The version rises even when the list is empty.
		version++;
        Logger.DebugCh(LogChannels.PersonalPerks, "Adding list of " + perks.Count + " perks");
 
		Perks.AddRange(perks);
		ReindexPerks();
	}

	/// <summary>
	/// Get all the perks by type.
	/// </summary>
	/// <returns>All perks, grouped by their type.</returns>
	public Dictionary<string, object> GetPerksByType()
	{
		// Returns the live dictionary, not a copy; callers that sort or change its lists change
		// the repository.
		return PerksByType;
	}

	/// <summary>
	/// Get all the perks matching the diff template ref type
	/// </summary>
	/// <param name="type">The diff template ref type.</param>
	/// <returns>A list of all perks with a matching diff template ref type.</returns>
	public List<PersonalPerkDiffTemplate> GetPerksByRefType(string type)
	{
		var result = new List<PersonalPerkDiffTemplate>();

		if (!string.IsNullOrEmpty(type))
		{
			object value;
			if (PerksByRefType.TryGetValue(type, out value))
			{
			    // Returns the indexed list itself, unlike GetWildCardMatchedPerks, which returns a
			    // copy.
			    result = value as List<PersonalPerkDiffTemplate>;
			}
		}

		return result;
	}

	/// <summary>
	/// Get all the perks matching the diff template ref id
	/// </summary>
	/// <param name="id">The diff template ref id.</param>
	/// <returns>A list of all perks with a matching diff template ref id.</returns>
	public List<PersonalPerkDiffTemplate> GetPerksByRefId(string id)
	{
		var result = new List<PersonalPerkDiffTemplate>();

        if (!string.IsNullOrEmpty(id))
        {
			object value;
			if (PerksByRefId.TryGetValue(id, out value))
			{
				result = value as List<PersonalPerkDiffTemplate>;
			}
        }

		return result;
	}

	public PersonalPerkDiffTemplate FindPerkByTypeAndLevel(string type, int level)
	{
		PersonalPerkDiffTemplate ret = null;

		// Returns null when the type is unknown or has no diff at that level.
		if (PerksByType.ContainsKey(type))
			ret = (PerksByType[type] as List<PersonalPerkDiffTemplate>).Find(obj => obj.level == level);
		
		return ret;
	}

	/// <summary>
	/// Get all the perks with wild card ref ids and/or wild card ref types.
	/// </summary>
	/// <remarks>
	/// All new entities should have access to these perks.
	/// </remarks>
	public List<PersonalPerkDiffTemplate> GetWildCardMatchedPerks()
	{
		return new List<PersonalPerkDiffTemplate>(PerksWithWildCardMatches);
	}

	public List<PersonalPerkDiffTemplate> GetPerkDiffTemplates()
	{
		return Perks;
	}

	protected void ReindexPerks()
	{
		// All indexes must be emptied first, because ReindexPerk only appends and would otherwise
		// duplicate entries.
		PerksByRefType.Clear();
		PerksByRefId.Clear();
		PerksWithWildCardMatches.Clear();
		PerksByType.Clear();

		for (var i = 0; i < Perks.Count; i++)
		{
			ReindexPerk(Perks[i]);
		}
	}

	protected void ReindexPerk(PersonalPerkDiffTemplate perk)
	{
		// Add the parsed by comma separated string value.
		
		var refType = perk.refType;
		// One perk can be listed under several ref types; a null refType leaves it out of this
		// index.
		if (refType != null)
		{
			var refTypes = StringUtils.SplitByComma(refType);
			foreach (var t in refTypes)
			{
				if (!PerksByRefType.ContainsKey(t))
				{
					PerksByRefType[t] = new List<PersonalPerkDiffTemplate>();
				}
				
				(PerksByRefType[t] as List<PersonalPerkDiffTemplate>).Add(perk);
			}
		}

        // Add the basic id

		var refId = perk.refId;
        // An empty refId is still indexed under the empty key, but GetPerksByRefId never looks up
        // an empty id.
        if (refId != null)
		{
            if (!PerksByRefId.ContainsKey(refId))
            {
                PerksByRefId[refId] = new List<PersonalPerkDiffTemplate>();
            }
			
			(PerksByRefId[refId] as List<PersonalPerkDiffTemplate>).Add(perk);
		}

        // Add the perks own type

        if (!PerksByType.ContainsKey(perk.type))
        {
            PerksByType[perk.type] = (object) new List<PersonalPerkDiffTemplate>();
        }

	    (PerksByType[perk.type] as List<PersonalPerkDiffTemplate>).Add(perk);

	    // Note, we need to consider the case of irreplaceable wildcard ref ids and/or wildcard refTypes.
        // i.e. these guys need to be added to all units. Since we can't be sure of permanence of entities,
        // we need to check for this at the lookup point.

        if (perk.refId == string.Empty && perk.refType == string.Empty)
        {
            PerksWithWildCardMatches.Add(perk);
        }
	}
}
