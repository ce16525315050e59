/// <summary>
/// Something picked at random by its weight (ProbabilityUtils.GetRandom).
/// </summary>
public interface Probable
{
	float Probability { get; }
}
