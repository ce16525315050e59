/*
 * A login command that sends the GC lookup type and a display name with the request. The request
 * itself is built by LoginCommand.
 */
using com.torvinex.panda.proto;

public class GameCenterLoginCommand : LoginCommand {
	private string gcName;


  public GameCenterLoginCommand(string gcid,
      string newDeviceId, string deviceModel,
      string deviceName, string os, string gcName) : base(gcid,
    newDeviceId, deviceModel, deviceName, os) {
		this.gcName = gcName;
	}

  public GameCenterLoginCommand(string gcid,
			string newDeviceId,
			bool createIfNotExist, string deviceModel,
			string deviceName, string os, string gcName) : base(gcid,
		newDeviceId, createIfNotExist, deviceModel, deviceName, os) {
		this.gcName = gcName;
	}

	protected override LookupKeyType GetLoginType() {
		return LookupKeyType.LOOKUP_GC;
	}

	/// <summary>
	/// Overrides the base Name(), which returns null, so the request's name field is filled
	/// whenever gcName is not null.
	/// </summary>
	protected override string Name() {
		return gcName;
	}

}
