using System;
using System.Runtime.CompilerServices;

/// <summary>
/// Logs entering a method when made and leaving it when disposed: using (new DebugLogMethod()) { ... }.
/// </summary>
public class DebugLogMethod : IDisposable
{
	private readonly string channel;
	private readonly string method;

	public DebugLogMethod(string channel = "method", [CallerMemberName] string method = "")
	{
		this.channel = channel;
		this.method = method;
		Logger.DebugCh(channel, "Enter " + method);
	}

	public void Dispose()
	{
		Logger.DebugCh(channel, "Leave " + method);
	}
}
