using UnityEngine;

public delegate void AdvertisingIdReceived(string id, bool limited);

/// <summary>
/// Asks for the device's advertising id. Only Android has one; elsewhere the answer comes at once:
/// no id, tracking limited.
/// </summary>
public class AndroidIdentity
{
	private static AndroidIdentity instance;

	public event AdvertisingIdReceived OnRecieveAdvertisingId;

	public static AndroidIdentity GetInstance()
	{
		if (instance == null)
		{
			instance = new AndroidIdentity();
		}
		return instance;
	}

	public void RequestAdvertisingId()
	{
		string id = UniqueDevice.GetAdvertisingId();
		bool limited = !UniqueDevice.GetAdvertisingTrackingEnabled();
		if (OnRecieveAdvertisingId != null)
		{
			OnRecieveAdvertisingId(id, limited);
		}
	}
}
