/// <summary>
/// Which side a spell is aimed at: Self, Allies or Enemies.
/// </summary>
public enum SpellTargetType
{
	Self,
	Allies,
	Enemies
}
