/*
 * Logs in with a Google Play user id as the lookup key and reports GOOGLE_PLAY as the login type.
 * Both constructors forward the device details to LoginCommand and also keep the player's full
 * name, which Name returns.
 */
using com.torvinex.panda.proto;

public class GooglePlayLoginCommand : LoginCommand
{
	private string googlePlayFullName = null;

	public GooglePlayLoginCommand(string googlePlayUserId, string newDeviceId, string deviceModel, string deviceName, string os, string googlePlayFullName): 
		base(googlePlayUserId, newDeviceId, deviceModel, deviceName, os)
	{
		this.googlePlayFullName = googlePlayFullName;
	}

	public GooglePlayLoginCommand(string googlePlayUserId, string newDeviceId, bool createIfNotExist, string deviceModel, string deviceName, string os, string googlePlayFullName): 
		base(googlePlayUserId, newDeviceId, createIfNotExist, deviceModel, deviceName, os)
	{
		this.googlePlayFullName = googlePlayFullName;
	}

    protected override LookupKeyType GetLoginType()
	{
		return LookupKeyType.GOOGLE_PLAY;
	}

	/// <summary>
	/// Returns the full name stored at construction, which is null when the caller passed null.
	/// </summary>
	protected override string Name ()
	{
		return googlePlayFullName;
	}
}
