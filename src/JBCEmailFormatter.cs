/// <summary>
/// Turns one console log into the string used for an email.
/// </summary>
public delegate string JBCEmailFormatter(ConsoleLog log);
