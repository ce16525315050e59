/// <summary>
/// Handler signature receiving the giant boulder troop that hit the map edge.
/// </summary>
public delegate void GiantBoulderHitEdgeOfMapEvent(GiantBoulderTroopComponent giantBoulder);
