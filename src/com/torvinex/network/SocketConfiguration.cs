/*
 * Holds socket settings and their defaults, and copies the subset the newer network layer needs
 * into a NetworkConfiguration.
 */
namespace com.torvinex.network
{
    public class SocketConfiguration
    {
        public bool connStatsEnabled;

        public bool useSsl = true;
        public bool useCompression = true;

        public string host = "socket-host.example";
        public int port = 8000;
        public int sslport = 443;

        /// <summary>
        /// A value of 1 makes RequestManager use a JSON externalizer; any other value, including
        /// this default, uses protobuf.
        /// </summary>
        public int externalizerType = 2;

        public int connectionTimeout = 20000;
        public int retryCount = 3;
        public int keepAliveTimer = 10000; // keepalive
        public int retryWaitTime = 2000;
        public int commandTimeout = 12000;
        public int auditCommandTimeout = 45000;
        public int autoRetryInterval = 400;
        public int rpcTimeout = 10000;
        /// <summary>
        /// Compared with whole seconds elapsed when deciding whether to refresh the stats log time.
        /// </summary>
        public int statsLogInterval = 5;

        public SocketConfiguration()
        {
        }

        public void CopyTo(NetworkConfiguration config)
        {
            config.host = this.host;
            config.useSsl = this.useSsl;
            // Only one port is copied: with useSsl true, sslport is used (443 by default),
            // otherwise port.
            config.port = this.useSsl ? this.sslport : this.port;
            config.useCompression = this.useCompression;
            config.connectionTimeout = this.connectionTimeout;
            // rpcTimeout becomes the response timeout; commandTimeout, auditCommandTimeout,
            // autoRetryInterval and the stats settings are not copied here.
            config.responseTimeout = this.rpcTimeout;
            config.retryCount = this.retryCount;
            config.keepAliveTimer = this.keepAliveTimer;
            config.retryWaitTime = this.retryWaitTime;
        }
    }
}
