namespace com.torvinex.network
{
    /// <summary>
    /// Network call arising from the connection itself, not at the request of any client
    /// </summary>
    public class NetworkConnectionCall : INetworkCall
    {
        public NetworkConnectionCall()
        {
        }

        /// <summary>
        /// Only this class can set Status, and nothing here sets it, so it stays at the enum's
        /// default.
        /// </summary>
        public NetworkCallStatus Status { get; private set; }

        /// <summary>
        /// Does nothing, because no client request stands behind this call.
        /// </summary>
        public void Cancel()
        {
        }
    }
}
