namespace com.torvinex.network
{
    /// <summary>
    /// Why a connection gave up.
    /// </summary>
    public enum NetworkErrorType
    {
        CONNECTION_CLOSED,
        ConnectionLost
    }

    /// <summary>
    /// Called once when a connection has failed for good.
    /// </summary>
    public delegate void NetworkFatalError(NetworkErrorType error);
}
