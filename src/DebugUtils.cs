/*
 * Times a delegate with a Stopwatch and logs the elapsed milliseconds on the Stopwatch channel
 * under the given label; a null action is skipped and still logged.
 */
using System;
using System.Diagnostics;

public class DebugUtils
{

	public DebugUtils ()
	{
	}

	public static void StopWatch (string label, Action action)
	{
		Stopwatch sw = new Stopwatch();
		sw.Start();
		if (action != null) action();
		sw.Stop();
		
		Logger.DebugCh ("Stopwatch", "Action '" + label + "' Took " + sw.ElapsedMilliseconds + "ms" );
	}


}
