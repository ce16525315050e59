/*
 * Extracts a deep-link macro on iOS: the constructor fetches a raw link string, passes it to the
 * parser's ParseUrl for key-value pairs, and keeps the value under "macro". GetInstance lazily
 * builds one shared instance, and GetDeepLink returns that stored value or null.
 */
using UnityEngine;
using System.Collections.Generic;

public class DeepLinkingApple
{
	private const string kDeepLinkChannelName = "DeepLinking";
	private const string kMacro = "macro";

	private string LinkData;
	private string DeepLink;

	public DeepLinkingApple(DeepLinkingParser parser) 
	{
		// Only for iOS
		if (Application.platform != RuntimePlatform.IPhonePlayer)
			return;
		
		if (parser == null)
		{
			Logger.WarnCh(kDeepLinkChannelName,"No deep linking parser provided.");
			return;
		}

		LinkData = GetRawDeepLink();
		// If the "macro" key is absent, TryGetValue leaves DeepLink null.
		if (LinkData != null)
		{
			// Parse raw url data
			Dictionary<string, string> parsedData = parser.ParseUrl(LinkData);
			// Try to find macro key 
			parsedData.TryGetValue(kMacro, out DeepLink);
		}
		
	}

	// Grab the deep link data as string url
	public static string GetRawDeepLink() 
	{
		string stringURL = null;  

		Logger.LogCh(kDeepLinkChannelName,"Obtained raw deep link as: " + stringURL);
		return stringURL;
	}
		
	private static DeepLinkingApple instance = null;

	public static DeepLinkingApple GetInstance() 
	{
		// Built on first call. On other platforms the constructor returns early, so DeepLink stays
		// null.
		if (instance==null)
			instance = new DeepLinkingApple(new DeepLinkingParser());
		
		if (instance == null) 
			Logger.ErrorCh (kDeepLinkChannelName, ErrorCode.UNITY_ERROR, "Instance of apple deep linking not available.");

		return instance;
	}

	public string GetDeepLink()
	{
		return DeepLink;
	}

}
