namespace com.torvinex.network
{
    /// <summary>
    /// State of an INetworkCall.
    /// </summary>
    public enum NetworkCallStatus
    {
    }
}
