/*
 * Reports a double progress value for an id, then calls back with a bool.
 */
using System;

namespace GooglePlayGames
{
	internal delegate void ReportProgress(string id, double progress, System.Action<bool> callback);
}
