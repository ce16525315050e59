/*
 * Wraps the creation of Unity WWW requests, either a direct fetch or a cache-or-download, so that
 * an exception thrown while building the request is logged under the WWW error code rather than
 * propagated.
 */
using System;
using UnityEngine;

public static class WWWUtils
{
	public static WWW CreateWWWWithTryCatch(string url)
	{
		// Stays null when construction throws, so callers get null back and must check for it.
		WWW result = null;
		try
		{
			result = new WWW(url);
			return result;
		}
		catch (Exception ex)
		{
			Logger.Error(ErrorCode.WWW_ERROR, "Couldn't create WWW for url '" + url + "'. " + ex);
			return result;
		}
	}
	public static WWW CreateWWWLoadFromCacheOrDownloadWithTryCatch(string url, int version)
	{
		WWW result = null;
		try
		{
			result = WWW.LoadFromCacheOrDownload(url, version);
			return result;
		}
		catch (Exception ex)
		{
			Logger.Error(ErrorCode.WWW_ERROR, "Couldn't create WWW for loading from cache or downloading url '" + url + "' version " + version + ". " + ex);
			return result;
		}
	}
	/// <summary>
	/// Like the two-argument overload but also passes a CRC; the error message omits it.
	/// </summary>
	public static WWW CreateWWWLoadFromCacheOrDownloadWithTryCatch(string url, int version, uint crc)
	{
		WWW result = null;
		try
		{
			result = WWW.LoadFromCacheOrDownload(url, version, crc);
			return result;
		}
		catch (Exception ex)
		{
			Logger.Error(ErrorCode.WWW_ERROR, "Couldn't create WWW for loading from cache or downloading url '" + url + "' version " + version + ". " + ex);
			return result;
		}
	}
}
