/// <summary>
/// Callback receiving a single Village.
/// </summary>
public delegate void VillageCallback(Village village);
