/*
 * Declares an interface that returns an authentication token, and two callback delegates, one of
 * which receives a NotificationsTO.
 */
namespace com.torvinex.network
{
    public interface AuthenticationManager
    {
        string getAuthenticationToken();
    }

    public delegate void OnFeedsNotification(com.torvinex.panda.proto.NotificationsTO feedsTO);

    public delegate void PorgressCallback();
}
