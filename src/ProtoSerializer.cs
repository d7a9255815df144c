/*
 * Maps a protocol ID to its message type for protobuf-net reads and writes; only the two heartbeat
 * IDs are handled.
 */
using System.IO;

public class ProtoSerializer
{	
	public static object ParseFrom (ProtoID protoType, Stream stream)
	{
		switch (protoType)
		{
			case ProtoID.cs_heartbeat_rep:
				return ProtoBuf.Serializer.Deserialize<cs_heartbeat_rep>(stream);
			case ProtoID.sc_heartbeat_rsp:
				return ProtoBuf.Serializer.Deserialize<sc_heartbeat_rsp>(stream);
		}
		// Unknown IDs yield null here, while Serialize writes nothing for them.
		return null;
	}


	public static void Serialize (ProtoID protoType, Stream stream, object proto)
	{
		switch (protoType)
		{
			case ProtoID.cs_heartbeat_rep:
				// The cast throws InvalidCastException if proto is not the message type for this
				// ID.
				ProtoBuf.Serializer.Serialize(stream, (cs_heartbeat_rep)proto);
				break;
			case ProtoID.sc_heartbeat_rsp:
				ProtoBuf.Serializer.Serialize(stream, (sc_heartbeat_rsp)proto);
				break;
		}
	}



}
