/// <summary>
/// Takes an email body string and returns a string result.
/// </summary>
public delegate string JBCEmailPostFormatter(string body);
