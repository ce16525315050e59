/// <summary>
/// yes is true when the dialog was closed with its OK button.
/// </summary>
public delegate void BasicDialogClosedHandle(bool yes);
