/// <summary>
/// Three-valued truth value; Unknown is 0, so a default Trigit is Unknown.
/// </summary>
public enum Trigit
{
	Unknown,
	False,
	True
}
