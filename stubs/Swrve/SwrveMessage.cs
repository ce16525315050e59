// Stand-in for the Swrve analytics SDK for Unity (Swrve.SwrveMessage, Swrve.SwrveMessageFormat): in-app messages and
// their formats. Nothing is fetched from Swrve, so no message is ever triggered. Compiled into Game.csproj with the
// rest of the Swrve stand-in.
namespace Swrve
{
	public class SwrveMessage
	{
	}

	public class SwrveMessageFormat
	{
	}
}
