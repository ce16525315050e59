namespace com.torvinex.network.proto
{
    /// <summary>
    /// The client's platform, carried in ClientServerMessageHeader.platform. Wire value (chosen
    /// here, shared with the server stand-in; never change it): Android 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Platform")]
    public enum Platform
    {
        [global::ProtoBuf.ProtoEnum(Name = @"Android", Value = 1)]
        Android = 1
    }
}
