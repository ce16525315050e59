/*
 * Holds the list of branches that make up a perk tree.
 */
using System.Collections.Generic;

public class PerkTreeDefinition
{
	public List<PerkBranchDefinition> Branches;
}
