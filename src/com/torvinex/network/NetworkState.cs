/*
 * Values of ConnectionInfo.State; only the disconnected state is declared.
 */
namespace com.torvinex.network
{
    public enum NetworkState
    {
        NetworkState_Disconnected
    }
}
