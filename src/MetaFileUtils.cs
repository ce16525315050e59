/*
 * Reads the guid from Unity meta text and can replace a file with a minimal text-script meta that
 * carries a given guid.
 */
using System;
using System.IO;
using UnityEngine;

public static class MetaFileUtils
{
	private const string EmptyMetaTemplate = "fileFormatVersion: 2\nguid: {0}\nTextScriptImporter:\n  userData: \n";

	public static string GetGuidFromMetaString(string meta)
	{
		string guid = null;
		string[] lines = meta.Split(new char[]
		{
			'\n'
		});
		// Expects "guid: " (six characters) at the start of the second line. A one-line input
		// throws, and CRLF text leaves a trailing '\r' on the result.
		guid = lines[1].Substring(6);
		return guid;
	}

	public static string GetGuidFromMeta(string metaPath)
	{
		string result = null;
		if (!string.IsNullOrEmpty(metaPath))
		{
			string meta = File.ReadAllText(metaPath);
			result = MetaFileUtils.GetGuidFromMetaString(meta);
		}
		return result;
	}

	public static void OverwriteWithEmptyMetaFileUsingGuid(string url, string guid)
	{
		if (!string.IsNullOrEmpty(url))
		{
			using (StreamWriter streamWriter = new StreamWriter(File.Open(url, FileMode.Create)))
			{
				// The template's {0} is filled with the guid, and FileMode.Create truncates any
				// existing file.
				streamWriter.Write("fileFormatVersion: 2\nguid: {0}\nTextScriptImporter:\n  userData: \n", guid);
			}
		}
	}
}
