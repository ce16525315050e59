/// <summary>
/// Handler signature receiving the giant boulder troop involved in a collision.
/// </summary>
public delegate void GiantBoulderCollideEvent(GiantBoulderTroopComponent giantBoulder);
