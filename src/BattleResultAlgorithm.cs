using System;

/// <summary>
/// Stars for a battle: one for reaching percentage1Star, one for reaching percentage2Star, one for
/// reaching percentage3Star when that is set above zero, and starForCastle for destroying the
/// command centre; never more than three.
/// </summary>
public class BattleResultAlgorithm
{
	public const int MaxStars = 3;

	public static int GetStarsEarned(int percentageComplete, bool castleDestroyed, GameConfig gameConfig)
	{
		com.torvinex.panda.proto.GlobalSettings settings = gameConfig.globalSettings;
		int stars = 0;
		if (percentageComplete >= settings.percentage1Star)
		{
			stars++;
		}
		if (percentageComplete >= settings.percentage2Star)
		{
			stars++;
		}
		if (settings.percentage3Star > 0 && percentageComplete >= settings.percentage3Star)
		{
			stars++;
		}
		if (castleDestroyed)
		{
			stars += settings.starForCastle;
		}
		return Math.Min(stars, MaxStars);
	}
}
