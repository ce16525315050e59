/// <summary>
/// Callback receiving the clan whose details were fetched.
/// </summary>
public delegate void fetchedClanDetailsDelegate(Clan clan);
