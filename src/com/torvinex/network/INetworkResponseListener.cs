namespace com.torvinex.network
{
    /// <summary>
    /// Receives the reply to a request. Throwing an IOException asks the connection to retry.
    /// </summary>
    public interface INetworkResponseListener
    {
        void OnNetworkResponse(NetworkResponse message);
    }
}
