/*
 * Reads the bundled "version" text resource as JSON into VersionInfo. When the resource is missing
 * or does not parse, callers get an empty VersionInfo with null fields instead of an exception.
 */
using System;
using UnityEngine;

public class VersionInfo
{
    public string version;
    public string gitCommit;
}
public class LoadVersionConfigCommand
{
    public static VersionInfo LoadLocalVersionInfo()
    {
        TextAsset localVersion = (TextAsset)Resources.Load("version");

        if (localVersion == null)
        {
            VersionInfo info = new VersionInfo();
            return info;
        }
        try
        {            
            VersionInfo versionInfo = JsonWrapper.Deserialize<VersionInfo>(localVersion.text,true);
            return versionInfo;
        }
        catch (Exception)
        {            
            return new VersionInfo();
        }
    }
}
