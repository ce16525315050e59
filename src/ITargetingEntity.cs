/// <summary>
/// A component that aims at a target.
/// </summary>
public interface ITargetingEntity
{
	ITileEntityTarget CurrentTarget { get; }
}
