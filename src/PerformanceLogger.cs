/// <summary>
/// Performance log of an automatic battle run (AutoBattleGameRunner keeps one).
/// </summary>
public class PerformanceLogger
{
}
