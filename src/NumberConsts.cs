/// <summary>
/// Level numbers with a meaning: templates of level 0 are placeholders, level 1 is the first level.
/// </summary>
public static class NumberConsts
{
	public const int LEVEL_ZERO = 0;
	public const int LEVEL_ONE = 1;
}
