using com.torvinex.panda.proto;

/// <summary>
/// Clan perk values of a player (UserPerks).
/// </summary>
public abstract class Perks
{
	public abstract float GetPerkValue(ClanPerkType type, float defaultValue);

	/// <summary>
	/// The perk's value. When no level grants it, the space perks (TileMap adds them to the caps) are 0
	/// and the others, multipliers (TileEntity scales damage dealt and taken by them), are 1.
	/// </summary>
	public float GetPerkValue(ClanPerkType type)
	{
		return GetPerkValue(type, type == ClanPerkType.TroopSpace || type == ClanPerkType.SpellSpace ? 0f : 1f);
	}
}
