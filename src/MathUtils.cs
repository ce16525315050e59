/// <summary>
/// Linear interpolation: percent 0.5 between 10 and 20 gives 15.
/// </summary>
public class MathUtils 
{
	public MathUtils()
	{
	}

	public static float PercentInRange( float min, float max, float percent)
    {
        return (min + ((max - min) * percent));
    }
}
