namespace com.torvinex.network
{
    /// <summary>
    /// Observer of a connection; OldNetworkConnection only stores it.
    /// </summary>
    public interface NetworkListener
    {
    }
}
