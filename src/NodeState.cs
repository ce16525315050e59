/// <summary>
/// Node states with implicit values 0 to 3, Locked first.
/// </summary>
public enum NodeState
{
	Locked,
	Available,
	Completed,
	Unrevealed
}
