/// <summary>
/// Declares callbacks raised during an explosive dying entity's build-up and death.
/// </summary>
public delegate void ExplosiveDeathBuildUpDelegate(ExplosiveDyingEntityComponent componet);
public delegate void ExplosiveDeathDelegate(ExplosiveDyingEntityComponent component);
