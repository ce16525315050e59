using UnityEngine;

/// <summary>
/// The ids of this device sent at login: the device id (the system's id, kept in PlayerPrefs the
/// first time it is read so it stays the same) and the cinta the server gives the account, also
/// kept in PlayerPrefs. This platform has no advertising id.
/// </summary>
public static class UniqueDevice
{
	private const string DeviceIdKey = "pref.uniqueDeviceId";
	private const string CintaKey = "pref.cinta";

	/// <summary>
	/// The server host chosen on the developer login screen.
	/// </summary>
	public static string environment;

	public static string Id
	{
		get
		{
			string id = PlayerPrefs.GetString(DeviceIdKey, string.Empty);
			if (string.IsNullOrEmpty(id))
			{
				id = SystemInfo.deviceUniqueIdentifier;
				PlayerPrefs.SetString(DeviceIdKey, id);
				PlayerPrefs.Save();
			}
			return id;
		}
	}

	public static string GetCinta()
	{
		return PlayerPrefs.GetString(CintaKey, string.Empty);
	}

	public static void SetCinta(string cinta)
	{
		PlayerPrefs.SetString(CintaKey, cinta ?? string.Empty);
		PlayerPrefs.Save();
	}

	public static bool GetAdvertisingTrackingEnabled()
	{
		return false;
	}

	public static string GetAdvertisingId()
	{
		return string.Empty;
	}
}
