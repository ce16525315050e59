/// <summary>
/// Names the per-entity statistics tracked, from damage done through deaths.
/// </summary>
public enum EntityStat
{
  damageDone = 0,  
  buildingsDestroyed = 1,  
  troopsKilled = 2,  
  deployed = 3,  
  dead = 4,
}
