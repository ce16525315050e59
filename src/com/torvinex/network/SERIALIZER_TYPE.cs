namespace com.torvinex.network
{
    /// <summary>
    /// Values of SocketConfiguration.externalizerType; any other value selects protobuf.
    /// </summary>
    public static class SERIALIZER_TYPE
    {
        public const int JSON = 1;
    }
}
