/// <summary>
/// Groups an entity info item's current, next and maximum values for comparison.
/// </summary>
public struct EntityInfoDiffRange
{
  public EntityInfoItem Current;
  public EntityInfoItem Next;
  public EntityInfoItem Max;
}
