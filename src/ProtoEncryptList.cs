/*
 * Shared static set of protocol IDs; adding a duplicate ID changes nothing.
 */
using System.Collections.Generic;

public class ProtoEncryptList
{
	public static HashSet<ProtoID> protoEncryptList = new HashSet<ProtoID> ();
}
