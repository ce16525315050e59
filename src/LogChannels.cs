/// <summary>
/// Collects the names of logging channels as public string constants, and each one gives the exact
/// text used for its channel. Because they are const, C# copies their values into calling code at
/// compile time, so changing a value means rebuilding every assembly that uses it.
/// </summary>
public class LogChannels
{
	public const string PAN8630 = "PAN8630";
	public const string UI = "UI";
	/// <summary>
	/// The casing is not uniform. World, Battle and Replay are lowercase while UI, Sim and
	/// Analytics keep capitals, so the value, not the member name, is the channel text.
	/// </summary>
	public const string World = "world";
	public const string Battle = "battle";
	public const string Replay = "replay";
	public const string Sim = "Sim";
	public const string Comms = "comms";
	public const string Errors = "errors";
	public const string Audit = "audit";
	public const string Lang = "lang";
	public const string Asset = "asset";
	public const string Config = "config";
	public const string Map = "map";
	public const string Analytics = "Analytics";
	/// <summary>
	/// The value is the singular "trigger", although the member name is plural.
	/// </summary>
	public const string Triggers = "trigger";
	public const string Achievements = "achievements";
	public const string Login = "Login";
	public const string NewsFeed = "NewsFeed";
	public const string Contests = "Contests";
	public const string Notifications = "Notifications";
	public const string DeviceNotifications = "DeviceNotifications";
	public const string ClanJoin = "ClanJoin";
	public const string Tapjoy = "Tapjoy";
	public const string GameServices = "GameServices";
	public const string Virals = "Virals";
	public const string Json = "Json";
	/// <summary>
	/// The value says purchase where the member name says receipt. The next member's value is the
	/// bare "IAP" that starts the other IAP values.
	/// </summary>
	public const string IAP_QueuedReceipt = "IAP_QueuedPurchase";
	public const string IAP_Successful = "IAP_Successful";
	public const string IAP_Reg = "IAP";
	public const string IAP_Products = "IAP_Products";
	public const string IAP_Validate = "IAP_Validate";
	public const string IAP_Debug = "IAP_Debug";
	public const string IAP_Start = "IAP_Start";
	public const string Stopwatch = "Stopwatch";
	public const string HostConfig = "HostConfig";
	public const string Leagues = "Leagues";
	public const string UserFingerPrinting = "UserFingerPrinting";
	public const string DeepLinking = "DeepLinking";
	public const string AssetBundle = "AssetBundle";
	public const string ResourceLoader = "ResourceLoader";
	public const string AssetBundle_HiResolution = "AssetBundle_HiResolution";
	public const string AssetBundle_DownloadMetrics = "AssetBundle_DownloadMetrics";
	public const string Gacha = "Gacha";
	public const string Comms_HiResolution = "Comms_HiResolution";
	public const string Audio = "Audio";
	/// <summary>
	/// This value is also singular under a plural member name.
	/// </summary>
	public const string PersonalPerks = "PersonalPerk";
	public const string SkillPoints = "SkillPoints";
	public const string Messenger = "Messenger";
	public const string Video = "Video";
}
