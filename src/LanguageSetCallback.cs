/// <summary>
/// Callback reporting through its flag whether setting the language succeeded.
/// </summary>
public delegate void LanguageSetCallback(bool success);
