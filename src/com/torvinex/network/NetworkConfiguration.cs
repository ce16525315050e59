namespace com.torvinex.network
{
    /// <summary>
    /// Condensed connection settings (see SocketConfiguration.CopyTo): one port, chosen by useSsl.
    /// Timeouts and waits are in milliseconds.
    /// </summary>
    public class NetworkConfiguration
    {
        public string host;
        public bool useSsl;
        public int port;
        public bool useCompression;
        public int connectionTimeout;
        public int responseTimeout;
        public int retryCount;
        public int keepAliveTimer;
        public int retryWaitTime;
        public INetworkLoggable logger;
    }
}
