/// <summary>
/// Where the game config is read from: the copy stored on the device, and the one shipped as a
/// resource (LiveLocalFilePath).
/// </summary>
public interface LocalFilePath
{
	string GetLocalConfigFilePath();
	byte[] GetConfigFromResource();
}
