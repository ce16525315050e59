/// <summary>
/// Troops of the given id were added to the battle, count being how many.
/// </summary>
public delegate void BattleTroopsAdded(string troopid, int count);
