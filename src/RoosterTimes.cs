using System;
using UnityEngine;

/// <summary>
/// The "new" markers (roosters) of the player: when each place was last looked at, and for each
/// building type the number the player was allowed when the shop last showed it. Kept in
/// PlayerPrefs.
/// </summary>
public class RoosterTimes
{
	private const string TimeKeyPrefix = "pref.rooster.";
	private const string BuildingKeyPrefix = "pref.rooster.building.";

	public DateTime GetRoosterTime(RoosterType type)
	{
		string stored = PlayerPrefs.GetString(TimeKeyPrefix + type, string.Empty);
		long milliseconds;
		if (long.TryParse(stored, out milliseconds))
		{
			return DateUtils.UnixTimeStampToDateTime(milliseconds);
		}
		return DateUtils.UnixTimeStampToDateTime(0);
	}

	public void SetRoosterTimeToNow(RoosterType type)
	{
		long now = DateUtils.DateTimeToUnixMSTimestamp(ServerTime.GetInstance().GetCurrentTime());
		PlayerPrefs.SetString(TimeKeyPrefix + type, now.ToString());
		PlayerPrefs.Save();
	}

	/// <summary>
	/// How many more buildings of the template's type the player may build now than when the shop
	/// last showed it (those already built count as seen).
	/// </summary>
	public int GetRoosterCountForBuildingTemplate(BuildingTemplate template, UserProfile profile)
	{
		int cap = GetCap(template, profile);
		int seen = Math.Max(PlayerPrefs.GetInt(BuildingKeyPrefix + template.type, 0), profile.FindEntitiesCountOfType(template.type));
		return Math.Max(0, cap - seen);
	}

	public void SetSeenBuildingTemplate(BuildingTemplate template, UserProfile profile)
	{
		PlayerPrefs.SetInt(BuildingKeyPrefix + template.type, GetCap(template, profile));
		PlayerPrefs.Save();
	}

	private static int GetCap(BuildingTemplate template, UserProfile profile)
	{
		return GameManager.instance.gameConfig.GetCapOfTemplateTypeByComamndCenterLevel(template.type, profile.GetCommandCenterLevel());
	}
}
