// The engine's part: starts the game. Filled by the start issue.
public static class Program
{
	public static int Main(string[] args)
	{
		return 0;
	}
}
