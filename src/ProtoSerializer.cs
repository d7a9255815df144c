using System.IO;

/// <summary>
/// Static entry points that read or write a message chosen by its ProtoID over a stream.
/// </summary>
public class ProtoSerializer
{	
	public static object ParseFrom (ProtoID protoType, Stream stream)
	{
		return null;
	}


	public static void Serialize (ProtoID protoType, Stream stream, object proto)
	{
	}



}
