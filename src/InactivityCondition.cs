/// <summary>
/// Parameterless predicate returning a bool for an inactivity check.
/// </summary>
public delegate bool InactivityCondition();
