/// <summary>
/// Language code constants: simplified Chinese has short zh and full zh-cn forms, while Hong Kong
/// and Taiwan carry region suffixes.
/// </summary>
public static class LangKeys
{
	public const string English = "en";

	public const string Japan = "ja";

	public const string Korea = "ko";

	public const string ChinaHongKong = "zh-hk";

	public const string ChinaTaiwan = "zh-tw";

	public const string ChinaSimplified = "zh";

	public const string ChinaSimplifiedFull = "zh-cn";

	public const string Russia = "ru";

	public const string Turkey = "tr";
}
