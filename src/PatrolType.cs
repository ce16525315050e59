/// <summary>
/// Patrol step kinds: walk, wait, win, invalid, or wait for battle.
/// </summary>
internal enum PatrolType
{
	walk,
	wait,
	win,
	invalid,
	waitForBattle
}
