using System.Collections.Generic;
using com.torvinex.panda.proto;

public class PerkTransportObjectSerializer
{
	#region Perk TO
    public PersonalPerkTO CreatePerkTo(PersonalPerkDiffTemplate perkDiffTemplate)
    {
        return new PersonalPerkTO 
        { 
            type = perkDiffTemplate.type,
            level = perkDiffTemplate.level
        };
    }

	/// <summary>
	/// Method for the quit dialog so that it shows only one perk diff template per perk type.
	/// </summary>
	/// <param name="repo">Personal perk repository</param>
	/// <returns>List of perk transfer objects</returns>
    public List<PersonalPerkTO> CreatePerkToList(PersonalPerkRepository repo)
    {
		var retList = new List<PersonalPerkTO>();

		// Form a list of perks that contains only one perk of each type
		// They are sorted by level
        foreach (var kvItem in repo.GetPerksByType())
        {
            var perkList = kvItem.Value as List<PersonalPerkDiffTemplate>;
            // Sorts the repository's own per-type list in place, so the new order is visible to
            // anything that later reads the first entry.
            perkList.Sort((x, y) => x.level - y.level);

			// Lists in PerksByType are created only when a perk is added, so index 0 always
			// exists.
			retList.Add(CreatePerkTo(perkList[0]));  // Choose the perk with the lowest level
        }

		return retList;
    }
	#endregion
}
