/// <summary>
/// Parameterless callback raised when a passive buff is cast.
/// </summary>
public delegate void OnPassiveBuffCastDelegate();
