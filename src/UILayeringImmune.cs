/// <summary>
/// Marks a component whose GameObject UILayeringLaw leaves alone.
/// </summary>
public interface UILayeringImmune
{
}
