using com.torvinex.panda.proto;

/// <summary>
/// Clan perk values of a player (UserPerks).
/// </summary>
public abstract class Perks
{
	public abstract float GetPerkValue(ClanPerkType type, float defaultValue);

	/// <summary>
	/// The perk's value, or 0 when no level grants it.
	/// </summary>
	public float GetPerkValue(ClanPerkType type)
	{
		return GetPerkValue(type, 0f);
	}
}
