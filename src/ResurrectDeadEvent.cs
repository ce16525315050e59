/// <summary>
/// Parameterless callback raised when the dead are resurrected.
/// </summary>
public delegate void ResurrectDeadEvent();
