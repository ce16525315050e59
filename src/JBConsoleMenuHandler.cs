/// <summary>
/// Parameterless callback run for a console menu item.
/// </summary>
public delegate void JBConsoleMenuHandler();
