namespace com.torvinex.network
{
    /// <summary>
    /// Handle to one request handed to an INetwork.
    /// </summary>
    public interface INetworkCall
    {
        void Cancel();
    }
}
