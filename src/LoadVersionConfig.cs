/// <summary>
/// Callback types for a version-config load: success gets local and remote info plus an update
/// flag, and failure gets an error string.
/// </summary>
public delegate void LoadVersionConfigSuccess(VersionInfo localInfo, VersionConfig remoteInfo, bool requiresUpdate);

public delegate void LoadVersionConfigError(string error);
