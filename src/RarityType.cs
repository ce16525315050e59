/// <summary>
/// Parsed by name from the building templates' rarity field.
/// </summary>
public enum RarityType
{
	None,
	Common,
	Uncommon,
	Rare,
	Epic,
	Legendary,
	Mythic,
	Sale,
	Permanent
}
