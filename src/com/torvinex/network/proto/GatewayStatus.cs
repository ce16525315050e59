namespace com.torvinex.network.proto
{
    /// <summary>
    /// The gateway's verdict on a request, carried in ServerClientMessageHeader.status. Wire values
    /// (chosen here, shared with the server stand-in; never change one): OK 0, RETRY 1,
    /// SERVER_ERROR 2, CONTENT_GET_FAILED 3, MAINTENANCE 4, DENIED 5, GW_FORCE_UPGRADE 6.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GatewayStatus")]
    public enum GatewayStatus
    {
        [global::ProtoBuf.ProtoEnum(Name = @"OK", Value = 0)]
        OK = 0,
        [global::ProtoBuf.ProtoEnum(Name = @"RETRY", Value = 1)]
        RETRY = 1,
        [global::ProtoBuf.ProtoEnum(Name = @"SERVER_ERROR", Value = 2)]
        SERVER_ERROR = 2,
        [global::ProtoBuf.ProtoEnum(Name = @"CONTENT_GET_FAILED", Value = 3)]
        CONTENT_GET_FAILED = 3,
        [global::ProtoBuf.ProtoEnum(Name = @"MAINTENANCE", Value = 4)]
        MAINTENANCE = 4,
        [global::ProtoBuf.ProtoEnum(Name = @"DENIED", Value = 5)]
        DENIED = 5,
        [global::ProtoBuf.ProtoEnum(Name = @"GW_FORCE_UPGRADE", Value = 6)]
        GW_FORCE_UPGRADE = 6
    }
}
