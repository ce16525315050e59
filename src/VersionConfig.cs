using System;

/**
 * 
 * A class that is equivalent to our remote versioninfo json
 * 
 * */
public class VersionConfig
{
	/// <summary>
	/// Version strings as they appear in the remote version JSON.
	/// </summary>
	public String latestVersion;
	public String requiredVersion;
	public String updateURL;
}
