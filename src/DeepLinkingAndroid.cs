using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The deep link the app was started with on Android, as DeepLinkingApple does on iOS: the
/// "macro" value of the raw link. On other platforms, or without a link, there is none.
/// </summary>
public class DeepLinkingAndroid
{
	private const string kDeepLinkChannelName = "DeepLinking";
	private const string kMacro = "macro";

	private string DeepLink;

	private static DeepLinkingAndroid instance = null;

	public DeepLinkingAndroid(DeepLinkingParser parser)
	{
		if (Application.platform != RuntimePlatform.Android)
			return;

		string linkData = DeepLinkingApple.GetRawDeepLink();
		if (linkData != null)
		{
			Dictionary<string, string> parsedData = parser.ParseUrl(linkData);
			parsedData.TryGetValue(kMacro, out DeepLink);
		}
	}

	public static DeepLinkingAndroid GetInstance()
	{
		if (instance == null)
			instance = new DeepLinkingAndroid(new DeepLinkingParser());
		return instance;
	}

	public string GetDeepLink()
	{
		return DeepLink;
	}
}
