/*
 * Capture modes with Unknown at -1, then File 0 and Stream 1.
 */
namespace GooglePlayGames.BasicApi
{
	public enum VideoCaptureMode
	{
		Unknown = -1,
		File,
		Stream
	}
}
