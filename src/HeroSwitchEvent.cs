/// <summary>
/// Handler invoked with the owned hero involved in a hero switch.
/// </summary>
public delegate void HeroSwitchEvent(OwnedHero hero);
