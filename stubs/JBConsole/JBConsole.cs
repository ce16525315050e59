// Stand-in for JBConsole, the in-game log console (JBConsole): there is no screen to draw it on; its lines already go
// to the engine's Debug log through JBLogger.
public static class JBConsole
{
	public static void Start()
	{
	}
}
