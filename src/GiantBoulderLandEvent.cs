/// <summary>
/// Handler signature receiving the giant boulder troop that landed.
/// </summary>
public delegate void GiantBoulderLandEvent(GiantBoulderTroopComponent giantBoulder);
