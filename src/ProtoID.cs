/// <summary>
/// Numeric message ids for the heartbeat pair: 10103 for the send and 10104 for the reply.
/// </summary>
public enum ProtoID
{
	cs_heartbeat_rep = 10103,
	sc_heartbeat_rsp = 10104,
}
