/*
 * A login command keyed by a device token. Both constructors pass their arguments to LoginCommand
 * unchanged, and GetLoginType reports DEVICE_TOKEN.
 */
using com.torvinex.panda.proto;

public class DeviceTokenLoginCommand : LoginCommand
{
	public DeviceTokenLoginCommand(string deviceToken, string newDeviceId, string model, string name, string os): base(deviceToken, newDeviceId, model, name, os)
	{
	}

	/// <summary>
	/// This overload also forwards createIfNotExist to the base constructor.
	/// </summary>
	public DeviceTokenLoginCommand(string deviceToken, string newDeviceId, bool createIfNotExist, string model, string name, string os): base(deviceToken, newDeviceId, createIfNotExist, model, name, os)
	{
	}

	protected override LookupKeyType GetLoginType()
	{
		return LookupKeyType.DEVICE_TOKEN;
	}
}
