/// <summary>
/// A request to Facebook (FbMeCall, FBFriendsCall). OnErrorReceived is told the error text when
/// the request fails.
/// </summary>
public abstract class FacebookCall
{
	public delegate void ErrorReceived(string error);

	public ErrorReceived OnErrorReceived;

	public abstract void Call();
}
