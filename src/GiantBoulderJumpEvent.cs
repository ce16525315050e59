/// <summary>
/// Handler signature receiving the giant boulder troop that started a jump.
/// </summary>
public delegate void GiantBoulderJumpEvent(GiantBoulderTroopComponent giantBoulder);
