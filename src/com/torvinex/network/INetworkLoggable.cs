namespace com.torvinex.network
{
    /// <summary>
    /// Where a connection writes its log lines.
    /// </summary>
    public interface INetworkLoggable
    {
        void LogNetwork(string message);
        void LogNetworkError(string message);
    }
}
