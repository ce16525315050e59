/// <summary>
/// Handler given the console log that was selected.
/// </summary>
public delegate void JBCLogSelectedHandler(ConsoleLog log);
