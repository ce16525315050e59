/*
 * Overlay states: Unknown is -1, and the rest run from Shown 1 to Dismissed 4.
 */
namespace GooglePlayGames.BasicApi
{
	public enum VideoCaptureOverlayState
	{
		Unknown = -1,
		Shown = 1,
		Started,
		Stopped,
		Dismissed
	}
}
