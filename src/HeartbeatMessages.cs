/// <summary>
/// 心跳请求（ProtoID.cs_heartbeat_rep）
/// </summary>
[ProtoBuf.ProtoContract]
public class cs_heartbeat_rep
{
}

/// <summary>
/// 心跳回应（ProtoID.sc_heartbeat_rsp）
/// </summary>
[ProtoBuf.ProtoContract]
public class sc_heartbeat_rsp
{
}
