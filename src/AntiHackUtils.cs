/*
 * Checks the app's bundle id, read from the persistent data path, against a fixed list of accepted
 * ids. An empty id passes the check. If the path cannot be parsed, the result is the fallback
 * "AndroidUnknown", which is itself on the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AntiHackUtils
{
	public static bool IsBundleIdValid()
	{
		string bundleId = GetBundleId();
		// The lookup is case-sensitive, since List.Contains uses default string equality.
		return string.IsNullOrEmpty(bundleId) ? true : validBundles.Contains(bundleId);
	}

	public static string GetBundleId()
	{
		try
		{
			string persistentDataPath = Application.persistentDataPath;
			if (!string.IsNullOrEmpty(persistentDataPath))
			{
				// Keeps the text before "/files" and then its last path segment, so
				// "/data/user/0/a.b.c/files" becomes "/data/user/0/a.b.c" and then "a.b.c". If
				// "/files" is absent, IndexOf returns -1, Substring throws, and the catch falls
				// through to the fallback.
				string bundleId = persistentDataPath.Substring(0, persistentDataPath.IndexOf("/files"));

				if(!string.IsNullOrEmpty(bundleId))
				{
					bundleId =  bundleId.Substring(bundleId.LastIndexOf("/")+1);
					return bundleId;
				}
			}
		}
		catch (Exception) {}

		return "AndroidUnknown";
	}

	// ReSharper disable InconsistentNaming
	static List<string> validBundles = new List<string>
	{
		"com.torvinexgames.samuraisiege",
		"com.torvinex.panda.bubbles",
		"com.torvinexgames.internal.test",
		"com.torvinexgames.PandaEnterprise",
		"com.torvinexgames.PandaEnterprise1",
		"com.torvinex.panda.etest",
		"com.torvinex.panda.sandbox",
		"com.torvinex.panda.sponge",
		"com.torvinex.panda.staging",
		"com.torvinex.panda.brick",
		"com.torvinex.panda.wonga",
		"com.torvinex.panda.enterpriseprod",
		"UnityDev",
		"AndroidUnknown",
	};
}
